/*
 * Holds one macro: point identities, named expression identities, stations, station chains, lines,
 * edges, volumes and expression override presets, each kept in its own dictionary keyed by Guid or
 * by name. Point identities are stored twice, by Guid and by name, and every add, remove and clear
 * here updates both maps. The Origin identity is always present and RemovePoint refuses it.
 * Stations carry per-variant point constructions and expressions, while lines, edges and volumes
 * sit at macro level and are found through dependency queries. RemoveLine and RemoveEdge check
 * those dependencies before removing, and CleanUpLooseReferences uses the same queries to drop
 * what nothing refers to.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using valtenia.VectorGeometry;
using caldero;
using fennoNor;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_Extensions.Generic;
using fennoNor.garvotor_common;
namespace solvino.zalroRia.BMMacros
{
    public sealed partial class BmMacro : SerializationInterface, BmMacro.IExpressionDependencyContext
    {
        public const string CAT_BEFORE = "Davor";
        public const string CAT_AFTER = "Danach";
        /// <summary>
        /// Starting text of a new expression: the constant zero.
        /// </summary>
        public const string AllowedExpression = "0";
        public event EventHandler<ExpressionNameChangedEventArgs> ExpressionNameChanged;
        private readonly Dictionary<Guid, BmMacro.IEdgeConstruction> _edges;
        private readonly Dictionary<Guid, ILineConstruction> _lines;
        private readonly Dictionary<Guid, BmMacro.IVolumeObjectConstruction> _volumes;
        private readonly Dictionary<Guid, Station> _stations;
        private readonly Dictionary<Guid, PointIdentity> _pointIdentities;
        /// <summary>
        /// Mirror of _pointIdentities keyed by name with the default case-sensitive comparer;
        /// duplicate-name checks and lookups by name go through it.
        /// </summary>
        private readonly Dictionary<string, PointIdentity> _pointIdentitiesByName;
        /// <summary>
        /// Keyed by name through ExpressionIdentity.NameEquality, so which names count as equal
        /// depends on that comparer, not on plain string equality.
        /// </summary>
        private readonly Dictionary<string, ExpressionIdentity> _expressionIdentities;
        private readonly Dictionary<Guid, StationChain> _stationChains;
        private const string START_POINT_NAME = "Startpunkt";
        private readonly List<ExpressionOverrides> _expressionOverrides;
        public string Name { get; set; }
        [Browsable(false)]
        public DefaultVariableContext DefaultVariables { get; }
        [Browsable(false)]
        public PointIdentity Origin { get; private set; }
        [Browsable(false)]
        public Guid Guid { get; private set; }
        [Browsable(false)]
        public IReadOnlyDictionary<Guid, Station> Stations => _stations.AsReadOnly();
        [Browsable(false)]
        public IReadOnlyDictionary<Guid, PointIdentity> PointIdentities => _pointIdentities.AsReadOnly();
        [Browsable(false)]
        public IReadOnlyDictionary<string, ExpressionIdentity> ExpressionIdentities => _expressionIdentities.AsReadOnly();
        [Browsable(false)]
        public IReadOnlyDictionary<Guid, ILineConstruction> Lines => _lines.AsReadOnly();
        [Browsable(false)]
        public IReadOnlyDictionary<Guid, BmMacro.IEdgeConstruction> Edges => _edges.AsReadOnly();
        [Browsable(false)]
        public IReadOnlyDictionary<Guid, BmMacro.IVolumeObjectConstruction> Volumes => _volumes.AsReadOnly();
        [Browsable(false)]
        public IReadOnlyList<BmMacro.IEdgeConstruction> ExternalEdges => (_edges.Values.Where(e => e.ExternalKey != null)).AsReadOnly();
        [Browsable(false)]
        public IReadOnlyDictionary<Guid, StationChain> StationChains => _stationChains.AsReadOnly();
        /// <summary>
        /// Case-insensitive, culture-invariant comparison, so "Edge1" and "EDGE1" count as the same
        /// name.
        /// </summary>
        public static IEqualityComparer<string> CommonEdgeNameEquality => StringComparer.InvariantCultureIgnoreCase;
        public static IEqualityComparer<string> ExternalLineNameEquality => StringComparer.InvariantCultureIgnoreCase;

        /// <summary>
        /// Explicit interface members hand expression dependency code this macro and its stations
        /// as a list, in dictionary value order.
        /// </summary>
        BmMacro BmMacro.IExpressionDependencyContext.Macro => this;

        IReadOnlyList<Station> BmMacro.IExpressionDependencyContext.Stations => _stations.Values.AsReadOnly();

        [Browsable(false)]
        public InterpolatedStation Interpolated { get; }
        [Browsable(false)]
        public InterruptedStation Interrupted { get; }

        [Browsable(false)]
        public Guid SourceGuid { get; set; }

        [Browsable(false)]
        public IReadOnlyList<ExpressionOverrides> OverridePresets => _expressionOverrides.AsReadOnly();

        /// <summary>
        /// Registers Origin in both point maps before anything else, so it exists from the start;
        /// unlike Clear, no station is created here, and SourceGuid starts as Guid.Empty.
        /// </summary>
        public BmMacro()
        {
            this.Origin = new BmMacro.PointIdentity("Gewählter Startpunkt", this);
            this.Guid = Guid.NewGuid();
            this._stations = new Dictionary<Guid, Station>();
            this._stationChains = new Dictionary<Guid, StationChain>();
            this._pointIdentities = new Dictionary<Guid, PointIdentity>
            {
                { this.Origin.Guid, this.Origin }
            };
            this._pointIdentitiesByName = new Dictionary<string, PointIdentity>
            {
                { this.Origin.Name, this.Origin }
            };
            this._expressionIdentities = new Dictionary<string, ExpressionIdentity>(ExpressionIdentity.NameEquality);
            this._lines = new Dictionary<Guid, ILineConstruction>();
            this._edges = new Dictionary<Guid, BmMacro.IEdgeConstruction>();
            this._volumes = new Dictionary<Guid, BmMacro.IVolumeObjectConstruction>();
            this.DefaultVariables = new DefaultVariableContext(this);
            this.Name = "Neues Makro";
            this.Interpolated = new InterpolatedStation(this);
            this.Interrupted = new InterruptedStation(this);
            SourceGuid = Guid.Empty;
            _expressionOverrides = new List<ExpressionOverrides>();
        }

        /// <summary>
        /// Makes this macro a copy of other by serializing it into memory and reading the bytes
        /// back into this instance, after Clear has reset the current contents.
        /// </summary>
        public void Assign(BmMacro other)
        {
            Clear();
            using (MemoryStream stream = new MemoryStream())
            {
                SerializationTool serialization = new SerializationTool();
                serialization.WriteToMemoryStream(other, stream);
                // Writing leaves the stream at its end; rewinding to 0 lets the read see the bytes
                // just written.
                stream.Position = 0;
                serialization.ReadFromMemoryStream(this, stream);
            }
        }

        /// <summary>
        /// Returns how many points, edges and lines were removed because nothing refers to them;
        /// volumes only contribute references here and are never removed.
        /// </summary>
        public int CleanUpLooseReferences()
        {
            // First pass: gather every object that a station, a station expression, an edge, a
            // line or a volume depends on, sharing one DefaultDependencyCache across all queries.
            HashSet<object> referenced = new HashSet<object>();
            DefaultDependencyCache cache = new DefaultDependencyCache();
            foreach (Station station in _stations.Values)
            {
                foreach (PointIdentity pointIdentity in _pointIdentities.Values)
                {
                    referenced.UnionWith(station.GetDependencies(pointIdentity, cache));
                }

                foreach (ExpressionIdentity pointIdentity in _expressionIdentities.Values)
                {
                    // Only expressions whose dependencies can be resolved add anything; their
                    // dependent constructions and points are merged into one set of plain objects.
                    if (station.Expressions[pointIdentity].TryGetDependencies(out var _, out var dependantConstruction, out var dependantPoint))
                    {
                        referenced.UnionWith(dependantConstruction.Concat<object>(dependantPoint));
                    }
                }
            }

            foreach (IEdgeConstruction edge in _edges.Values)
            {
                referenced.UnionWith(edge.GetDependencies(cache));
            }

            foreach (ILineConstruction line in _lines.Values)
            {
                referenced.UnionWith(line.GetDependencies(cache));
            }

            foreach (IVolumeObjectConstruction volume in _volumes.Values)
            {
                referenced.UnionWith(volume.GetDependencies(cache));
            }

            // Second pass: each ToList snapshot lets the Remove methods change the dictionaries
            // while looping. A removal can still refuse, such as RemovePoint for Origin or
            // RemoveEdge while a volume holds the edge, and only successful removals are counted.
            int deleted = 0;
            foreach (var point in _pointIdentities.Values.ToList())
            {
                if (!referenced.Contains(point))
                {
                    if (RemovePoint(point))
                    {
                        deleted++;
                    }
                }
            }

            foreach (var edge in _edges.Values.ToList())
            {
                if (!referenced.Contains(edge))
                {
                    if (RemoveEdge(edge))
                    {
                        deleted++;
                    }
                }
            }

            foreach (var line in _lines.Values.ToList())
            {
                if (!referenced.Contains(line))
                {
                    if (RemoveLine(line))
                    {
                        deleted++;
                    }
                }
            }

            return deleted;
        }

        public void AddOverridePreset(ExpressionOverrides or) => _expressionOverrides.Add(or);

        public bool RemoveOverridePreset(ExpressionOverrides or) => _expressionOverrides.Remove(or);


        /// <summary>
        /// Order is stored presets first, then one preset built from each station's expressions,
        /// then the defaulted preset last; with 2 stored presets and 3 stations the sequence has 6
        /// items.
        /// </summary>
        public IEnumerable<ExpressionOverrides> GetEffectiveOverridePresets()
        {
            return _expressionOverrides.Concat(_stations.Values.Select(s => s.GetExpressionsAsOverride())).Append(ExpressionOverrides.GetDefaulted(this));
        }

        /// <summary>
        /// Lines, then edges, then volumes; station point constructions are left out here and are
        /// added by GetAllMacroConstructions.
        /// </summary>
        public IEnumerable<IMacroConstruction> GetMacroConstructions() => this._lines.Values.Concat<IMacroConstruction>((IEnumerable<IMacroConstruction>)this._edges.Values).Concat<IMacroConstruction>((IEnumerable<IMacroConstruction>)this._volumes.Values);

        public IEnumerable<IMacroConstruction> GetAllMacroConstructions() => this.GetMacroConstructions().Concat<IMacroConstruction>((IEnumerable<IMacroConstruction>)this._stations.Values.SelectMany<Station, IPointConstruction>((Func<Station, IEnumerable<IPointConstruction>>)(s => (IEnumerable<IPointConstruction>)s.Points.Values)));

        /// <summary>
        /// Local expressions of every construction, station points included, followed by each
        /// station's own named expressions.
        /// </summary>
        public IEnumerable<Expression> GetAllExpressions() => this.GetAllMacroConstructions().SelectMany<IMacroConstruction, Expression>((Func<IMacroConstruction, IEnumerable<Expression>>)(c => c.GetLocalExpressions())).Concat<Expression>(this._stations.Values.SelectMany<Station, Expression>((Func<Station, IEnumerable<Expression>>)(s => (IEnumerable<Expression>)s.Expressions.Values)));

        /// <summary>
        /// Collects the external line names used by any point of any station, dropping nulls and
        /// repeated names.
        /// </summary>
        public IEnumerable<string> GetReferencedExternalLines() => this._stations.Values.SelectMany<Station, string>((Func<Station, IEnumerable<string>>)(s => s.Points.Values.SelectMany(p => p.GetUsedExternalLines()))).NotNull<string>().Distinct<string>();

        /// <summary>
        /// Dictionary.Add throws ArgumentException when the Guid is already present; the same holds
        /// for AddStationChange, AddLine, AddEdge and AddVolume.
        /// </summary>
        public void AddStation(Station station) => this._stations.Add(station.Guid, station);

        public void AddStationChange(StationChain chain) => this._stationChains.Add(chain.Guid, chain);

        public bool RemoveStationChain(Guid chainGuid) => this._stationChains.Remove(chainGuid);

        /// <summary>
        /// Lazily yields what depends on identitiy: for each station expression that references it,
        /// the dependencies of every matching point, then each line, edge and volume that
        /// references it directly. Nothing runs until the result is enumerated, so the dictionaries
        /// must not change while it is being read.
        /// </summary>
        public IEnumerable<object> GetAllDependencies(PointIdentity identitiy, IDependencyCache cache)
        {
            // One cache wraps the caller's cache together with the edges, and the same instance is
            // passed into each point.GetDependencies, so every branch of the walk shares it; an
            // item is reported only when TryAddDependency accepts it.
            ExcludingDependencyCache c = new ExcludingDependencyCache(cache, _edges.Select(e => e.Value));
            foreach (Station station in _stations.Values)
            {
                foreach (Expression expression in station.Expressions.Values)
                {
                    expression.TryGetDependencies(out var _, out var dependantMacros, out var referencingPoints);
                    if (referencingPoints.Contains(identitiy))
                    {
                        // If the pointIdentity is referenced by an expression it is implicitly referenced by all matching points
                        foreach (var point in expression.Macro.Stations.Values.SelectMany(s =>
                        {
                            // A station without a point for this identity contributes an empty
                            // array, so only stations that place the point are visited.
                            return s.Points.TryGetValue(identitiy, out var pt) ? new[] { pt } : new IPointConstruction[0];
                        }))
                        {
                            if (c.TryAddDependency(point))
                            {
                                // For points, the point's own dependencies are yielded rather than
                                // the point; the lines, edges and volumes below are yielded
                                // themselves, without their dependencies.
                                foreach (var dependency in point.GetDependencies(c))
                                {
                                    yield return dependency;
                                }
                            }
                        }
                    }
                }
            }

            foreach (IMacroConstruction line in _lines.Values)
            {
                if (line.HasReference(identitiy))
                {
                    if (c.TryAddDependency(line))
                    {
                        yield return line;
                    }
                }
            }

            foreach (IEdgeConstruction edge in _edges.Values)
            {
                if (edge.HasReference(identitiy))
                {
                    if (c.TryAddDependency(edge))
                    {
                        yield return edge;
                    }
                }
            }

            foreach (IVolumeObjectConstruction volume in _volumes.Values)
            {
                if (volume.HasReference(identitiy))
                {
                    if (c.TryAddDependency(volume))
                    {
                        yield return volume;
                    }
                }
            }
        }

        /// <summary>
        /// When the proposed name is taken, Naming.GetNextName derives another from the existing
        /// names; the new identity then goes into both maps so lookups by Guid and by name stay in
        /// step.
        /// </summary>
        public PointIdentity GetNewPointIdentity(string proposedName)
        {
            if (this._pointIdentitiesByName.ContainsKey(proposedName))
                proposedName = Naming.GetNextName<PointIdentity>((IEnumerable<PointIdentity>)this._pointIdentitiesByName.Values, (Func<PointIdentity, string>)(p => p.Name), proposedName, false);
            PointIdentity key = new PointIdentity(proposedName, this);
            this._pointIdentitiesByName.Add(key.Name, key);
            this._pointIdentities.Add(key.Guid, key);
            return key;
        }

        public void AddExpressionIdentity(ExpressionIdentity expressionIdentity)
        {
            if (expressionIdentity == null)
                throw new ArgumentNullException("expressionIdentity");
            // TryAdd leaves an existing entry alone, so an identity whose name is already present
            // is not stored.
            this._expressionIdentities.TryAdd<string, ExpressionIdentity>(expressionIdentity.Name, expressionIdentity);
        }

        /// <summary>
        /// Matches by name only; returns false for null or for a name not in the map, true after
        /// removing the entry.
        /// </summary>
        public bool RemoveExpressionIdentity(ExpressionIdentity identity)
        {
            if (identity == null)
                return false;
            ExpressionIdentity expressionIdentity;
            if (!_expressionIdentities.TryGetValue(identity.Name, out expressionIdentity))
                return false;
            this._expressionIdentities.Remove(identity.Name);
            return true;
        }

        public void AddLine(ILineConstruction line) => this._lines.Add(line.Guid, line);

        public void AddEdge(BmMacro.IEdgeConstruction edge) => this._edges.Add(edge.Guid, edge);

        public void AddVolume(BmMacro.IVolumeObjectConstruction volume) => this._volumes.Add(((BmMacro.IMacroComponentId)volume).Guid, volume);

        /// <summary>
        /// Delegates to every station's FillMissing in turn.
        /// </summary>
        public void FillMissing() => this._stations.Values.ForEach(s => s.FillMissing());

        /// <summary>
        /// Stores a copy of baseStation, not baseStation itself, after giving the copy the next
        /// variant name.
        /// </summary>
        public Station AddNewStation(Station baseStation)
        {
            Station station = baseStation.Copy();
            station.Name = GetNextStationVariantName();
            this._stations.Add(station.Guid, station);
            return station;
        }

        /// <summary>
        /// Keeps at least one station: when the last one is removed, a fresh Station is filled and
        /// passed to AddNewStation, which stores a copy of it under a variant name.
        /// </summary>
        public bool RemoveStation(Guid stationGuid)
        {
            if (!this._stations.Remove(stationGuid))
                return false;
            if (this._stations.Count == 0)
            {
                Station station = new Station(this);
                station.FillMissing();
                this.AddNewStation(station);
            }
            return true;
        }

        /// <summary>
        /// Matches in either direction, so asking for (A, B) finds a LineByPoints stored as (B, A);
        /// only lines of that type are searched and the first match wins.
        /// </summary>
        public bool TryGetLine(PointIdentity a, PointIdentity b, out BmMacro.LineConstruction.LineByPoints existing)
        {
            existing = this._lines.Values.OfType<BmMacro.LineConstruction.LineByPoints>().Where<BmMacro.LineConstruction.LineByPoints>((Func<BmMacro.LineConstruction.LineByPoints, bool>)(l => l.Point1.Equals(a) && l.Point2.Equals(b) || l.Point1.Equals(b) && l.Point2.Equals(a))).FirstOrDefault<BmMacro.LineConstruction.LineByPoints>();
            return existing != null;
        }

        /// <summary>
        /// Resets the macro to a single station that places a new Origin at Point.Zero through an
        /// absolute construction; Name, DefaultVariables, station chains and override presets are
        /// not touched.
        /// </summary>
        public void Clear()
        {
            this._edges.Clear();
            this._lines.Clear();
            this._volumes.Clear();
            this._pointIdentities.Clear();
            this._pointIdentitiesByName.Clear();
            this._expressionIdentities.Clear();
            this.Origin = new PointIdentity("Startpunkt", this);
            this._pointIdentities.Add(this.Origin.Guid, this.Origin);
            this._pointIdentitiesByName.Add(this.Origin.Name, this.Origin);
            this._stations.Clear();
            Station station = new Station(this);
            station.AddPoint(this.Origin, (IPointConstruction)new PointConstruction.Absolute(station, Point.Zero));
            this._stations.Add(station.Guid, station);
        }

        /// <summary>
        /// Origin can never be removed. The identity leaves both maps before the stations are
        /// asked, and the result is true only when every station's RemovePoint returns true.
        /// </summary>
        public bool RemovePoint(PointIdentity identity)
        {
            if (identity.Equals(this.Origin) || !this._pointIdentities.Remove(identity.Guid))
                return false;
            this._pointIdentitiesByName.Remove(identity.Name);
            // Count calls RemovePoint on every station, so all stations are tried even after one
            // returns false.
            if (this._stations.Values.Count<Station>(s => s.RemovePoint(identity)) != this._stations.Count)
                return false;
            return true;
        }

        /// <summary>
        /// Reports the first user found, checking edges, then lines, then stations, then the local
        /// expressions of lines, edges and volumes. station is set only when a station reports the
        /// use; otherwise it is null and dependantComponent holds the construction.
        /// </summary>
        public bool IsPointUsed(PointIdentity identity, out Station station, out object dependantComponent)
        {
            foreach (IEdgeConstruction edge in _edges.Values)
            {
                if (edge.HasReference(identity))
                {
                    {
                        station = null;
                        dependantComponent = edge;
                        return true;
                    }
                }
            }

            foreach (ILineConstruction line in _lines.Values)
            {
                if (line.HasReference(identity))
                {
                    {
                        station = null;
                        dependantComponent = line;
                        return true;
                    }
                }
            }

            foreach (Station st in _stations.Values)
            {
                if (st.IsPointUsed(identity, out dependantComponent))
                {
                    station = st;
                    return true;
                }
            }

            foreach (IMacroConstruction c in GetMacroConstructions())
            {
                foreach (Expression exp in c.GetLocalExpressions())
                {
                    // The dependency lists are read whatever TryGetDependencies returns.
                    bool hasDependencies = exp.TryGetDependencies(out var _, out var _, out var dependantPoints);
                    if (dependantPoints.Contains(identity))
                    {
                        station = null;
                        dependantComponent = c;
                        return true;
                    }
                }
            }

            dependantComponent = null;
            station = null;
            return false;
        }

        /// <summary>
        /// Refused while any point construction in any station depends on the line; otherwise the
        /// result is whether the Guid was present.
        /// </summary>
        public bool RemoveLine(ILineConstruction line) => !this._stations.Values.Any(s => s.Points.Values.Any(p => p.HasDependency(line))) && this._lines.Remove(line.Guid);

        /// <summary>
        /// Refused while any volume holds the edge among its EdgeConstructions; RemoveVolume below
        /// removes without any such check.
        /// </summary>
        public bool RemoveEdge(IEdgeConstruction edge) => !this._volumes.Any(v => v.Value.EdgeConstructions.Values.Contains(edge)) && this._edges.Remove(edge.Guid);

        public bool RemoveVolume(BmMacro.IVolumeObjectConstruction volume) => this._volumes.Remove(volume.Guid);

        /// <summary>
        /// Throws when oldName is unknown. Returns false for any name already present under
        /// ExpressionIdentity.NameEquality, which includes a newName equal to oldName.
        /// </summary>
        public bool IsNewEpxressionNameValid(string oldName, string newName)
        {
            if (!this._expressionIdentities.TryGetValue(oldName, out _))
                throw new InvalidOperationException("Identity can not be found in library");
            return !this._expressionIdentities.ContainsKey(newName);
        }

        /// <summary>
        /// Throws when oldName is unknown. The new name is rejected if it is blank or whitespace,
        /// contains one of Expression.SpecialChars, or is already used
        /// (case-sensitive).
        /// </summary>
        public bool IsNewPointNameValid(string oldName, string newName)
        {
            if (!this._pointIdentitiesByName.TryGetValue(oldName, out _))
                throw new InvalidOperationException("Identity can not be found in library");
            // The pattern is a character class of the escaped Expression.SpecialChars, so any
            // single one of those characters anywhere in newName rejects it; newName equal to
            // oldName is rejected too, since oldName is itself a key.
            return !(string.IsNullOrWhiteSpace(newName) || Regex.IsMatch(newName, "[" + Regex.Escape(Expression.SpecialChars) + "]") || this._pointIdentitiesByName.ContainsKey(newName));
        }

        /// <summary>
        /// Renames the point only when the name is valid and free; returns whether it was renamed.
        /// </summary>
        public bool TrySetName(PointIdentity identity, string newName)
        {
            // Fails when newName equals the current name, because that name is already in the map.
            if (!IsNewPointNameValid(identity.Name, newName))
                return false;
            identity.Name = newName;
            return true;
        }
    }
}
