/*
 * Defines the contexts that macro expressions are evaluated against, the fixed per-station store
 * of point constructions and expressions, and part of the interpolated station.
 * AnalyticalArithmeticContext computes no real values. Through its events, it reports which point
 * identity a name resolves to and which construction each station holds for it. Station keeps two
 * dictionaries keyed by macro identities and offers add, set and remove, cached point evaluation,
 * cycle and use checks, renaming, copying and two-phase serialization. InterpolatedStation chooses
 * a neighbour's variable context for a stationed point, depending on which neighbour is not
 * dynamic.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using valtenia.VectorGeometry;
using caldero;
using fennoNor.garvotor_common;
using fennoNor.garvotor_Extensions.Generic;

namespace solvino.zalroRia.BMMacros;

public sealed partial class BmMacro : BmMacro.IExpressionDependencyContext
{
    public sealed partial class Expression : IPostInitializationSerialization<IExpressionDependencyContext>
    {
        public sealed partial class AritmhmetricContext : IArithmeticContext
        {
            /// <summary>
            /// Takes the signed angle between a and b from SignedAngleUp, which Angle.FromRAD
            /// treats as radians, and returns it in degrees.
            /// </summary>
            public double W(Vector3d a, Vector3d b) => Angle.FromRAD(a.SignedAngleUp(b)).DEG;
        }

        /// <summary>
        /// Every member except P returns a constant, so evaluating a formula against this context
        /// yields its references rather than its numbers.
        /// </summary>
        public sealed class AnalyticalArithmeticContext : IArithmeticContext
        {
            /// <summary>
            /// Supplies the macro's name lookup and the stations whose constructions P reports.
            /// </summary>
            private readonly IExpressionDependencyContext _dependencyContext;

            public AnalyticalArithmeticContext(IExpressionDependencyContext dependencyContext)
            {
                // A null context is rejected here, so P can dereference it without a check.
                _dependencyContext = dependencyContext ?? throw new ArgumentNullException(nameof(dependencyContext));
            }

            /// <summary>
            /// Raised once per call to P, with the identity the name resolved to.
            /// </summary>
            public event Action<PointIdentity> PointIdentityResolved;
            /// <summary>
            /// Raised once per station in the dependency context on each call to P; for a Station
            /// context that is exactly once.
            /// </summary>
            public event Action<IMacroConstruction> ConstructionResolved;

            public double Dist(Point a, Point b)
            {
                // Returns zero whatever the points.
                return 0d;
            }

            public valtenia.VectorGeometry.Point P(string name)
            {
                // The identity is resolved first, and both events then report it: once directly
                // and once per station through that station's construction.
                PointIdentity identity = _dependencyContext.Macro._pointIdentitiesByName[name];
                PointIdentityResolved?.Invoke(identity);
                // A Station returns a new one-element list holding itself, so only its own
                // construction is reported.
                foreach (Station station in _dependencyContext.Stations)
                {
                    ConstructionResolved?.Invoke(station.Points[identity]);
                }

                // The returned point takes no coordinates from any station; only the events carry
                // what was resolved.
                return new valtenia.VectorGeometry.Point();
            }


            public double X(Point a)
            {
                return 0d;
            }

            public double Y(Point a)
            {
                return 0d;
            }

            public double DistX(Point a, Point b)
            {
                return 0d;
            }

            public double DistY(Point a, Point b)
            {
                return 0d;
            }

            public Vector3d V(Point a, Point b)
            {
                // Returns the unit vector along X whatever the points.
                return new Vector3d(1d, 0d, 0d);
            }

            public double W(Vector3d a, Vector3d b)
            {
                return 0d;
            }
        }

        /// <summary>
        /// Declares the functions an expression is evaluated against; AritmhmetricContext supplies
        /// numeric results while AnalyticalArithmeticContext supplies constants and events.
        /// </summary>
        public interface IArithmeticContext
        {
            Point P(string name);

            double Dist(Point a, Point b);
            double DistX(Point a, Point b);
            double DistY(Point a, Point b);
            double X(Point a);
            double Y(Point a);
            Vector3d V(Point a, Point b);
            double W(Vector3d a, Vector3d b);
        }
    }

    /// <summary>
    /// Holds one point construction per point identity and one expression per expression identity;
    /// as a dependency context it presents itself as the only station.
    /// </summary>
    public sealed class Station : IStation, IPostInitializationSerialization<BmMacro>, SerializationInterface,
        IMacroComponentId, IExpressionDependencyContext
    {
        /// <summary>
        /// Keys are the macro's identities; FillMissing adds any identity the macro has and this
        /// map lacks.
        /// </summary>
        private readonly Dictionary<PointIdentity, IPointConstruction> _points;
        private readonly Dictionary<ExpressionIdentity, Expression> _expressions;

        /// <summary>
        /// Sets empty maps, a fresh Guid and a default name; Macro stays null until the public
        /// constructor or read-mode PostDefineSerializationData assigns it.
        /// </summary>
        private Station()
        {
            _points = new Dictionary<PointIdentity, IPointConstruction>();
            _expressions = new Dictionary<ExpressionIdentity, Expression>();
            Guid = System.Guid.NewGuid();
            Name = "New station";
        }

        public Station(BmMacro macro) : this()
        {
            Macro = macro;
        }

        public BmMacro Macro { get; private set; }
        public string Name { get; set; }
        public Guid Guid { get; private set; }
        /// <summary>
        /// Both flags are false, so TryGetNonDynamic accepts this station as a source of fixed
        /// values, unlike InterpolatedStation, which reports true.
        /// </summary>
        public bool DynamicCoordinates => false;
        public bool DynamicActive => false;

        /// <summary>
        /// Callers get read-only views; changes go through the Add, Set and Remove methods below.
        /// </summary>
        public IReadOnlyDictionary<PointIdentity, IPointConstruction> Points => _points.AsReadOnly();
        public IReadOnlyDictionary<ExpressionIdentity, Expression> Expressions => _expressions.AsReadOnly();

        /// <summary>
        /// A new one-element list is built on each access.
        /// </summary>
        IReadOnlyList<Station> IExpressionDependencyContext.Stations => new List<Station>() { this }.AsReadOnly();

        /// <summary>
        /// Rejects a new construction at identity when the construction currently there already
        /// depends on it, since setting it would close a cycle; the lookup requires identity to be
        /// present.
        /// </summary>
        public void ThrowOnDependency(PointIdentity identity, IMacroConstruction construction)
        {
            if (_points[identity].HasDependency(construction))
            {
                throw new InvalidOperationException(
                    $"The defined construction can not be set at '{identity}' because the construction '{construction}' is already dependant on the new construction! Station: '{this}'.");
            }
        }

        /// <summary>
        /// The same cycle test between two arbitrary constructions: fails if value already depends
        /// on source.
        /// </summary>
        public void ThrowOnDependency(IMacroConstruction value, IMacroConstruction source)
        {
            if (value.HasDependency(source))
            {
                throw new InvalidOperationException(
                    $"The construction '{value}' defines the source construction '{source}'. But said source is already dependant on said value. Station: '{this}'.");
            }
        }

        /// <summary>
        /// Applies RefreshHashes to both maps; RefreshExpressionHashes below does the expressions
        /// alone.
        /// </summary>
        public void RefreshHashes()
        {
            _points.RefreshHashes();
            _expressions.RefreshHashes();
        }

        /// <summary>
        /// Produces one override per macro expression identity, named by the identity's name and
        /// holding this station's formula string; an identity the station lacks fails the lookup,
        /// so FillMissing must cover the macro first.
        /// </summary>
        public ExpressionOverrides GetExpressionsAsOverride()
        {
            ExpressionOverrides overrides = new ExpressionOverrides(Macro) { Name = $"Exp Stationoverrides {this}" };
            foreach (ExpressionIdentity macroExpressionIdentity in Macro.ExpressionIdentities.Values)
            {
                overrides.SetOverrideValue(macroExpressionIdentity.Name, Expressions[macroExpressionIdentity].String);
            }

            return overrides;
        }

        public void AddPoint(PointIdentity identity, IPointConstruction construction)
        {
            // Dictionary.Add throws ArgumentException if the identity is already present; SetPoint
            // replaces instead. Neither checks for cycles; ThrowOnDependency performs that check.
            _points.Add(identity, construction);
        }

        public void SetPoint(PointIdentity identity, IPointConstruction construction)
        {
            _points[identity] = construction;
        }

        /// <summary>
        /// Memoizes per variable context: the first request for an identity evaluates its
        /// construction and stores the result, and later requests with the same context return the
        /// stored point without evaluating again.
        /// </summary>
        public Point GetPoint(PointIdentity identity, IConstructionVariableContext variableContext)
        {
            Point point;
            if (variableContext.TryGetCachedPoint(identity, out point))
            {
                return point;
            }

            point = _points[identity].GetPoint(variableContext);
            variableContext.AddCachedPoint(identity, point);

            return point;
        }

        public IPointConstruction GetPointConstruction(PointIdentity identity)
        {
            return _points[identity];
        }

        public IEnumerable<object> GetDependencies(PointIdentity identity, IDependencyCache cache)
        {
            IPointConstruction pointConstruction = GetPointConstruction(identity);
            // The construction itself comes first, followed by everything it depends on.
            return pointConstruction.GetDependencies(cache).Prepend(pointConstruction);
        }

        public bool RemovePoint(PointIdentity identity)
        {
            // Returns false when the identity was absent.
            return _points.Remove(identity);
        }

        /// <summary>
        /// Scans in three passes and returns the key of the first user found: other points whose
        /// constructions reference identity, then station expressions that read it, then
        /// expressions local to any point's construction. For example, if B's construction
        /// references A, IsPointUsed(A) returns true with B.
        /// </summary>
        public bool IsPointUsed(PointIdentity identity, out object dependantComponent)
        {
            foreach (KeyValuePair<PointIdentity, IPointConstruction> keyValuePair in _points)
            {
                if (keyValuePair.Key.Equals(identity))
                {
                    // The point's own construction is skipped in this pass, so its local
                    // identities do not count as a use.
                    continue;
                }

                if (keyValuePair.Value.GetLocalIdentities().Contains(identity))
                {
                    dependantComponent = keyValuePair.Key;
                    return true;
                }
            }

            foreach (KeyValuePair<ExpressionIdentity, Expression> valuePair in _expressions)
            {
                valuePair.Value.TryGetDependencies(out IReadOnlyList<ExpressionIdentity> _,
                    out HashSet<IMacroConstruction> _, out HashSet<PointIdentity> pointIdentities);
                if (pointIdentities.Contains(identity))
                {
                    dependantComponent = valuePair.Key;
                    return true;
                }
            }

            // This pass does not skip the point's own entry, so an expression inside A's own
            // construction that reads A reports A itself.
            foreach (KeyValuePair<PointIdentity, IPointConstruction> keyValuePair in _points)
            {
                foreach (Expression expression in keyValuePair.Value.GetLocalExpressions())
                {
                    expression.TryGetDependencies(out IReadOnlyList<ExpressionIdentity> _,
                        out HashSet<IMacroConstruction> _, out HashSet<PointIdentity> pointIdentities);
                    if (pointIdentities.Contains(identity))
                    {
                        dependantComponent = keyValuePair.Key;
                        return true;
                    }
                }
            }

            // No user found: the out value is null and the result false.
            dependantComponent = default;
            return false;
        }

        public void AddExpression(ExpressionIdentity identity, Expression expression)
        {
            _expressions.Add(identity, expression);
        }

        public void SetExpression(ExpressionIdentity identity, Expression expression)
        {
            _expressions[identity] = expression;
        }

        public void RemoveExpression(ExpressionIdentity identity)
        {
            // Removing an absent identity does nothing.
            _expressions.Remove(identity);
        }

        /// <summary>
        /// Adds an expression to the station that uses the value from the macro at every identity that is missing from the station.
        /// This can commonly occur when changing something in the macro after the station is already defined.
        /// </summary>
        public void FillMissing()
        {
            foreach (PointIdentity pointIdentity in Macro.PointIdentities.Values)
            {
                if (!_points.ContainsKey(pointIdentity))
                {
                    // A missing point gets an absolute construction at Point.Zero owned by this
                    // station.
                    _points.Add(pointIdentity, new PointConstruction.Absolute(this, Point.Zero));
                }
            }

            foreach (ExpressionIdentity expressionIdentity in Macro.ExpressionIdentities.Values)
            {
                if (!_expressions.ContainsKey(expressionIdentity))
                {
                    // Missing expressions take the formula the macro gave its other stations (blank,
                    // i.e. 0, where none holds one). The cycle check is skipped, because formulas
                    // it would follow may still be missing here.
                    Expression given = Macro.Stations.Values.Select(s => s._expressions.TryGetValue(expressionIdentity, out var e) ? e : null).FirstOrDefault(e => e != null);
                    _expressions.Add(expressionIdentity,
                        new Expression(given?.String ?? string.Empty, this, unsafeInit: true));
                }
            }
        }

        /// <summary>
        /// <para>Creates an exact clone of this station</para>
        /// <para>- This clone is fully independent, the original station can be modified or disposed without affecting this clone.</para>
        /// <para>- All contained components are cloned as well.</para>
        /// <para>- Changes made in this clone don not alter the original station.</para>
        /// </summary>
        public Station Copy()
        {
            // The copy receives a new Guid from the constructor rather than this station's Guid.
            // FillMissing runs first, so the copy holds every macro identity; this station's
            // entries then overwrite those placeholders, and any keys the macro lacks are kept.
            Station copy = new Station(Macro) { Name = this.Name };
            copy.FillMissing();
            foreach (var keyValuePair in _expressions)
            {
                // Each expression is copied with the new station as its owner; points follow in
                // the next loop.
                copy._expressions[keyValuePair.Key] = keyValuePair.Value.Copy(copy);
            }

            foreach (var keyValuePair in _points)
            {
                copy.SetPoint(keyValuePair.Key, keyValuePair.Value.Copy(copy));
            }


            return copy;
        }

        public void Clear()
        {
            // Only the points are removed; expressions remain.
            _points.Clear();
        }

        public void RefreshExpressionHashes()
        {
            _expressions.RefreshHashes();
        }

        /// <summary>
        /// Renames in the station's expressions and in expressions held inside point constructions.
        /// </summary>
        public void RenameExpressionVariable(string oldName, string newName)
        {
            foreach (Expression expression in _expressions.Values)
            {
                expression.RenameVariable(oldName, newName);
            }

            foreach (IPointConstruction construction in _points.Values)
            {
                construction.RenameExpressionVariable(oldName, newName);
            }
        }

        public void RenamePointVariables(string oldName, string newName)
        {
            foreach (Expression expression in _expressions.Values)
            {
                expression.RenamePointVariables(oldName, newName);
            }

            foreach (IPointConstruction construction in _points.Values)
            {
                construction.RenamePointVariables(oldName, newName);
            }
        }

        /// <summary>
        /// The first serialization phase handles only Name and Guid; the keyed contents wait for
        /// PostDefineSerializationData, when the parent macro is available to map identities.
        /// </summary>
        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            if (cb.SerializationVersion == 1)
            {
                Name = cb.AddString(Name);
                Guid = cb.AddGUID(Guid);
            }
        }


        public void PostDefineSerializationData(SerializationCallback cb, BmMacro parent)
        {
            cb.HandleVersion(1);
            if (cb.SerializationVersion == 1)
            {
                // Parallel lists: in write mode they are filled from the dictionaries in the same
                // enumeration order, so index i of the names matches index i of the expressions,
                // and likewise for the Guids and constructions.
                List<string> identityCache = new List<string>();
                List<Expression> expressionCache = new List<Expression>();
                List<Guid> identityCacheGuids = new List<Guid>();
                List<IPointConstruction> pointCache = new List<IPointConstruction>();
                if (cb.IsWriteMode())
                {
                    identityCache.AddRange(_expressions.Keys.Select(i => i.Name));
                    expressionCache.AddRange(_expressions.Values);

                    identityCacheGuids.AddRange(_points.Keys.Select(p => p.Guid));
                    pointCache.AddRange(_points.Values);
                }
                else
                {
                    // Macro must be set before the nested post-serialization calls below, which
                    // receive this station.
                    Macro = parent;
                }

                // Write and read must perform these steps in the same order: names, expressions,
                // expression post-data, point Guids, constructions, construction post-data.
                cb.AddGenericValueListString(ref identityCache);
                cb.AddGenericObjectList(expressionCache);
                foreach (Expression expression in expressionCache)
                {
                    expression.PostDefineSerializationData(cb, this);
                }


                cb.AddGenericValueListGuid(ref identityCacheGuids);
                cb.AddGenericObjectList(pointCache);
                foreach (IPointConstruction pointConstruction in pointCache)

                {
                    pointConstruction.PostDefineSerializationData(cb, this);
                }


                if (cb.IsReadMode())
                {
                    // Zip pairs names and expressions by index and stops at the shorter list; each
                    // name is mapped back to the parent's ExpressionIdentity, and AddExpression
                    // rejects duplicates.
                    foreach ((string item1, Expression item2) in identityCache.Zip(expressionCache,
                                 (i, e) => (identity: i, expression: e)))
                    {
                        AddExpression(parent.ExpressionIdentities[item1], item2);
                    }

                    // Points are matched to the parent's identities by Guid, whereas expressions
                    // are matched by name.
                    foreach ((Guid item1, IPointConstruction item2) in identityCacheGuids.Zip(pointCache,
                                 static (i, p) => (identity: i, point: p)))
                    {
                        this.AddPoint(parent.PointIdentities[item1], item2);
                    }
                }
            }
        }


        public override string ToString()
        {
            // A null name is shown as an empty string.
            return Name ?? "";
        }

        /// <summary>
        /// Gives the station and each contained construction and expression a new Guid.
        /// </summary>
        void IMacroComponentId.ResetGuids()
        {
            Guid = System.Guid.NewGuid();
            foreach (IPointConstruction value in _points.Values)
            {
                ((IMacroComponentId)value).ResetGuids();
            }

            foreach (Expression value in _expressions.Values)
            {
                ((IMacroComponentId)value).ResetGuids();
            }
        }

        public bool IsActive(IVolumeObjectConstruction volumeConstruction, IConstructionVariableContext variableContext)
        {
            // The volume construction decides, given this station and the context.
            return volumeConstruction.IsActive(this, variableContext);
        }
    }

    public partial class InterpolatedStation : IStation, IPostInitializationSerialization<BmMacro>, SerializationInterface
    {
        public InterpolatedStation(BmMacro macro)
        {
            // Each instance starts with a new Guid.
            Guid = System.Guid.NewGuid();
            Macro = macro;
        }

        /// <summary>
        /// Virtual, so derived stations can give their own name; DynamicActive can be overridden
        /// the same way.
        /// </summary>
        public virtual string Name => "Interpolated";

        public Guid Guid { get; private set; }
        public BmMacro Macro { get; private set; }

        public bool Empty => Guid == System.Guid.Empty;

        public bool DynamicCoordinates => true;

        public virtual bool DynamicActive => true;

        /// <summary>
        /// Picks the variable context of a neighbouring station that is not dynamic in the given
        /// mode: Coordinates mode checks DynamicCoordinates, and every other mode checks
        /// DynamicActive. For example, in Coordinates mode with PreferNext, if Next is an
        /// InterpolatedStation and Previous is a Station, the backward context is chosen and the
        /// method returns true.
        /// </summary>
        private static bool TryGetNonDynamic(IStationedPoint point, StationSides side, DynamicModes dynamicMode,
            out IConstructionVariableContext context)
        {
            context = null;
            Func<IStation, bool> isDynamicFn = dynamicMode switch
            {
                DynamicModes.Coordinates => s => s.DynamicCoordinates,
                _ => s => s.DynamicActive,
            };
            switch (side)
            {
                case StationSides.Next:
                    context = isDynamicFn(point.Next) ? null : point.VariableContextForward;
                    break;
                case StationSides.Previous:
                    context = isDynamicFn(point.Previous) ? null : point.VariableContextBackward;
                    break;
                case StationSides.PreferNext:
                    context = isDynamicFn(point.Next) ? null : point.VariableContextForward;
                    // ??= reaches the fallback only when the preferred side gave null, either
                    // because that neighbour is dynamic or because its context is null.
                    context ??= isDynamicFn(point.Previous) ? null : point.VariableContextBackward;
                    break;
                case StationSides.PreferPrevious:
                    context = isDynamicFn(point.Previous) ? null : point.VariableContextBackward;
                    context ??= isDynamicFn(point.Next) ? null : point.VariableContextForward;
                    break;
            }

            // A side value matched by no case leaves the context null and returns false.
            return context is not null;
        }
    }
}
