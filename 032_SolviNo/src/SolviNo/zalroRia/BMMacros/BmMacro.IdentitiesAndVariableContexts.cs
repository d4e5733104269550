/*
 * Nested types of BmMacro that name the parts of a macro and supply variable values when its
 * expressions and point constructions are evaluated. Point identities are compared by Guid, and
 * expression identities by a case-insensitive name. Renaming either kind is checked by the owning
 * macro and then passed back to it so that references are rewritten. The two pair wrappers store
 * no construction or expression of their own: they read and write through a shared StationPointer,
 * so the values they show follow whichever station is current. The variable contexts turn the six
 * reserved variable names into numbers and keep a per-context cache of computed points.
 */
using DevExpress.Xpo;
using solvino.drareTra;
using caldero;
using fennoNor;
using fennoNor.Extensions;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_common;
using fennoNor.garvotor_customComparer;
using fennoNor.telnezo.Octree;
using valtenia.VectorGeometry;
using lorlaZa;
using Serilog;
using Flee.PublicTypes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text.RegularExpressions;
using Point = valtenia.VectorGeometry.Point;

namespace solvino.zalroRia.BMMacros
{
    public sealed partial class BmMacro : SerializationInterface, BmMacro.IExpressionDependencyContext
    {
        public sealed partial class PointIdentity :
            IPostInitializationSerialization<BmMacro>,
            SerializationInterface,
            IEquatable<PointIdentity>,
            IMacroComponentId,
            IMacroComponentName,
            IStationedDrawable
        {
            /// <summary>
            /// Treats the pairs as unordered: (A, B) equals (B, A). The hash XORs the two item
            /// hashes, which is symmetric, so both orders land in the same bucket. The property
            /// builds a new comparer on every access.
            /// </summary>
            public static IEqualityComparer<(PointIdentity, PointIdentity)> TwoWayIdentityPairEquality =>
                SelectorEqualityComparer.Create<(PointIdentity, PointIdentity), (PointIdentity, PointIdentity)>(
                    t => t, (x, y) => (x.Item1.Equals(y.Item1) && x.Item2.Equals(y.Item2)) || (x.Item1.Equals(y.Item2) && x.Item2.Equals(y.Item1)), x => x.Item1.GetHashCode() ^ x.Item2.GetHashCode());

            /// <summary>
            /// PostDefineSerializationData assigns this, and the Name setter dereferences it, so it
            /// has to be set before any rename.
            /// </summary>
            [Browsable(false)]
            public BmMacro Macro { get; private set; }

            [DisplayName("Name")]
            public string Name
            {
                get => _name;
                // A null value is stored as an empty string, and assigning the current name does
                // nothing. The macro validates the change against the old name and an invalid name
                // throws, so _name is left unchanged. Otherwise the field is updated first and the
                // macro is then told the old and new names so it can rewrite point variables.
                set
                {
                    if (value == null)
                    {
                        value = string.Empty;
                    }

                    if (value == _name)
                    {
                        return;
                    }

                    if (!Macro.IsNewPointNameValid(_name, value))
                    {
                        throw new InvalidOperationException(@"Name existiert bereits: " + value + @". Verwende folgende Zeichen nicht: " + Expression.SpecialChars + @".");
                    }

                    string oldVal = _name;
                    _name = value;
                    Macro.RenamePointVariables(oldVal, _name);
                }
            }

            [Browsable(false)]
            public Guid Guid { get; private set; }

            /// <summary>
            /// Identity rests on the Guid alone, so renaming a point never changes which dictionary
            /// entry it matches.
            /// </summary>
            public bool Equals(PointIdentity other)
            {
                return Guid.Equals(other.Guid);
            }

            public override bool Equals(object obj)
            {
                if (!(obj is PointIdentity other))
                {
                    return false;
                }

                return Equals(other);
            }

            public override int GetHashCode()
            {
                return Guid.GetHashCode();
            }

            public override string ToString()
            {
                return Name;
            }

            /// <summary>
            /// The value goes straight into _name rather than through Name, so loading skips the
            /// validity check and does not trigger the macro-wide rename.
            /// </summary>
            public void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);

                switch (cb.SerializationVersion)
                {
                    case 1:
                        _name = cb.AddString(Name);
                        Guid = cb.AddGUID(Guid);
                        break;
                }
            }

            public void PostDefineSerializationData(SerializationCallback cb, BmMacro parent)
            {
                cb.HandleVersion(1);

                switch (cb.SerializationVersion)
                {
                    case 1:
                        Macro = parent;
                        break;
                }
            }

            /// <summary>
            /// The point's position comes from the construction the given station stores for this
            /// identity, evaluated with the supplied variables. That means the same identity draws
            /// at different places in different stations.
            /// </summary>
            public void Draw(localDisplayList displayList, Station station, StationedDrawableOptions options, IConstructionVariableContext variables)
            {
                displayList.AddAdaptiveModesOn();
                displayList.AddBorderFillModes(true, false);
                displayList.AddColorDef(Color.Black);

                if (options.Highlight)
                {
                    displayList.StartHighlightMode(false);
                }

                var construction = station.Points[this];
                var point = construction.GetPoint(variables);

                displayList.AddPoint2D(point.X, point.Y, 8.0 * options.ThicknessScale, 4);

                if (options.SetConnectedObject)
                {
                    displayList.SetConnectedObject(this);
                }

                if (options.DrawPointNames)
                {
                    displayList.AddText2D(Name, point.X, point.Y, 0.015 * options.ThicknessScale, 0.0, options.Highlight);
                }

                if (options.DrawPointSources)
                {
                    displayList.AddLineStyle(new ObreDex.GARVOTORStyleLine { Linienstrich = DashStyle.Dash, Linienbreite = 2.0, Linienende = LineCap.ArrowAnchor });

                    // With source drawing on, a dashed arrow runs from this point to each point
                    // its construction names as local. Targets at exactly the same position are
                    // skipped, so no zero-length line is added.
                    var localIdentities = ((IMacroConstruction)construction).GetLocalIdentities().ToList();
                    foreach (var targetIdentity in localIdentities)
                    {
                        var targetPoint = station.GetPoint(targetIdentity, variables);
                        if (Point.ExactPointEquality.Equals(point, targetPoint))
                        {
                            continue;
                        }

                        displayList.AddLine2D(point, targetPoint, 3.0 * options.ThicknessScale);
                    }
                }

                if (options.Highlight)
                {
                    displayList.StopHighlightMode();
                }

                // This runs after highlight mode has stopped, so whatever the construction draws
                // itself sits outside the highlight block.
                construction.CustomDraw(displayList, station, options, variables);
            }

            /// <summary>
            /// Equality and hash both use the Guid. An identity that is already a dictionary key
            /// (for example in a station's Points) no longer matches its entry after this call.
            /// </summary>
            void IMacroComponentId.ResetGuids()
            {
                Guid = Guid.NewGuid();
            }
        }

        public sealed class ExpressionIdentity :
            IEquatable<ExpressionIdentity>,
            IMacroComponentName,
            IPostInitializationSerialization<BmMacro>,
            SerializationInterface
        {
            /// <summary>
            /// Both constants are regex character-class bodies and are inserted between brackets
            /// below, not used as literal text.
            /// </summary>
            public const string ALLOWED_PREFIX_CHARS = "a-zA-Z_";
            public const string ALLOWED_CHARS = "a-zA-Z0-9_";

            /// <summary>
            /// Matches any single character outside letters, digits and underscore;
            /// ReplaceInvalidChars replaces each match one at a time.
            /// </summary>
            public static readonly Regex InvalidCharsRegex = new Regex(@"[^" + ALLOWED_CHARS + @"]",
                RegexOptions.Compiled);

            /// <summary>
            /// The pattern has no anchors, so a match can start anywhere in the input: in "1abc" it
            /// matches "abc".
            /// </summary>
            public static readonly Regex AllowedNamesRegex = new Regex(@"[" + ALLOWED_PREFIX_CHARS + @"][" + ALLOWED_CHARS + @"]*",
                RegexOptions.Compiled);

            private string _name;

            /// <summary>
            /// Leaves the name and Macro unset; the shown members that fill them are
            /// DefineSerializationData and PostDefineSerializationData.
            /// </summary>
            private ExpressionIdentity()
            {
            }

            /// <summary>
            /// The name is only cleaned here, not checked against reserved or existing names. For
            /// example, "Höhe 1" becomes "Hoehe1".
            /// </summary>
            public ExpressionIdentity(string name, BmMacro macro)
            {
                _name = ReplaceInvalidChars(name);
                Macro = macro;
            }

            public static IEqualityComparer<string> NameEquality { get; } = StringComparer.InvariantCultureIgnoreCase;

            public string Name
            {
                get => _name;
                // Unlike PointIdentity, a name the macro rejects is ignored without an exception;
                // only reserved names throw. The equality test is case-sensitive, so changing only
                // the case still goes through validation. The new value is not passed through
                // ReplaceInvalidChars.
                set
                {
                    if (value == _name)
                    {
                        return;
                    }

                    if (BaseVariableContext.IsReservedVarName(value))
                    {
                        throw new InvalidOperationException("Name existiert bereits: " + value + " (reservierter Wert!).");
                    }

                    if (!Macro.IsNewEpxressionNameValid(_name, value))
                    {
                        return;
                    }

                    string oldVal = _name;
                    _name = value;
                    Macro.RenameExpression(oldVal, value);
                }
            }

            public BmMacro Macro { get; private set; }

            /// <summary>
            /// This compares the cleaned forms case-sensitively, which differs from NameEquality:
            /// "Höhe" and "Hoehe" are equal here, and so are "a b" and "ab", but "A" and "a" are
            /// not.
            /// </summary>
            public static bool NamesEqual(string a, string b)
            {
                return ReplaceInvalidChars(a) == ReplaceInvalidChars(b);
            }

            /// <summary>
            /// German umlauts and ß are spelled out and every other invalid character is removed.
            /// For example, "Maß-1" becomes "Mass1": ß gives "ss" and "-" is dropped.
            /// </summary>
            public static string ReplaceInvalidChars(string name)
            {
                return InvalidCharsRegex.Replace(name, m =>
                {
                    switch (m.Value[0])
                    {
                        case 'Ä':
                            return "Ae";
                        case 'Ö':
                            return "Oe";
                        case 'Ü':
                            return "Ue";
                        case 'ß':
                            return "ss";
                        case 'ä':
                            return "ae";
                        case 'ö':
                            return "oe";
                        case 'ü':
                            return "ue";
                        default:
                            return "";
                    }
                });
            }

            /// <summary>
            /// Names are compared with invariant-culture ignore-case, so "Laenge" and "LAENGE" are
            /// the same identity.
            /// </summary>
            public bool Equals(ExpressionIdentity other)
            {
                return NameEquality.Equals(Name, other.Name);
            }

            public override bool Equals(object obj)
            {
                if (!(obj is ExpressionIdentity other))
                {
                    return false;
                }

                return Equals(other);
            }

            /// <summary>
            /// Lower-casing makes names that differ only in case hash alike, in step with the
            /// case-insensitive Equals.
            /// </summary>
            public override int GetHashCode()
            {
                return Name.ToLower().GetHashCode();
            }

            public override string ToString()
            {
                return Name;
            }

            public void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);

                switch (cb.SerializationVersion)
                {
                    case 1:
                        // Writes the field directly, so serialization neither validates nor
                        // renames expressions in the macro.
                        _name = cb.AddString(Name);
                        break;
                }
            }

            public void PostDefineSerializationData(SerializationCallback cb, BmMacro parent)
            {
                cb.HandleVersion(1);

                switch (cb.SerializationVersion)
                {
                    case 1:
                        Macro = parent;
                        break;
                }
            }
        }

        /// <summary>
        /// Holds the Guid of the station that all pair wrappers sharing this instance currently
        /// read from and write to.
        /// </summary>
        public sealed class StationPointer
        {
            private Guid _currentGuidPointer;

            public StationPointer(BmMacro macro)
            {
                Macro = macro;

                // Starts on the first key that Stations enumerates. Enumerable.First throws if the
                // macro has no stations.
                _currentGuidPointer = macro.Stations.Keys.First();
            }

            public Guid CurrentPointer
            {
                get => _currentGuidPointer;

                // Only Guids present in Stations are accepted; any other value throws
                // ArgumentOutOfRangeException and keeps the current station.
                set
                {
                    if (!Macro.Stations.ContainsKey(value))
                    {
                        throw new ArgumentOutOfRangeException(value.ToString());
                    }

                    _currentGuidPointer = value;
                }
            }

            /// <summary>
            /// The station is looked up on every access, so it reflects the live Stations
            /// collection; the stored Guid is checked only when it is set.
            /// </summary>
            public Station CurrentStation => Macro.Stations[_currentGuidPointer];
            public BmMacro Macro { get; }

            public bool IsGuidValid(Guid guid)
            {
                return Macro.Stations.ContainsKey(guid);
            }
        }

        /// <summary>
        /// Binds a point identity to its construction in the pointer's current station. Changing
        /// CurrentPointer changes what Construction returns without touching this object.
        /// </summary>
        public sealed class IdentityConstructionPair : IStationedDrawable, IMacroComponentId
        {
            private readonly StationPointer _stationIterator;

            public IdentityConstructionPair(PointIdentity identity, IPointConstruction construction, StationPointer stationIterator)
            {
                // The pointer has to be assigned before Construction, because the Construction
                // setter goes through it to write into the station that is current at this moment.
                _stationIterator = stationIterator;
                Identity = identity;
                Construction = construction;
            }

            public IdentityConstructionPair(PointIdentity identity, StationPointer stationIterator)
            {
                _stationIterator = stationIterator;
                Identity = identity;
            }

            [TypeConverter(typeof(PropertyGridNested))]
            [DisplayName("Idendität")]
            public PointIdentity Identity { get; }

            [DisplayName("Konstruktion")]
            [TypeConverter(typeof(PropertyGridNested))]
            public IPointConstruction Construction
            {
                get => _stationIterator.CurrentStation.Points[Identity];

                // Writes into the current station only; the other stations keep their own
                // constructions for this identity.
                set => _stationIterator.CurrentStation.SetPoint(Identity, value);
            }

            public Guid Guid => Identity.Guid;

            public override string ToString()
            {
                return string.Format(@"{0}", Identity);
            }

            public void Draw(localDisplayList displayList, Station station, StationedDrawableOptions options, IConstructionVariableContext variables)
            {
                Identity.Draw(displayList, station, options, variables);
            }

            /// <summary>
            /// Resets the Guid on the shared PointIdentity object itself, so every holder of that
            /// identity sees the new Guid.
            /// </summary>
            void IMacroComponentId.ResetGuids()
            {
                ((IMacroComponentId)Identity).ResetGuids();
            }
        }

        /// <summary>
        /// The expression counterpart of IdentityConstructionPair: the name lives on the identity,
        /// and the expression is resolved in the current station each time it is accessed.
        /// </summary>
        public sealed class IdentityExpressionPair
        {
            private readonly StationPointer _stationPointer;

            public IdentityExpressionPair(ExpressionIdentity identity, Expression expression, StationPointer stationIterator)
            {
                // Assigned before Expression for the same reason as in IdentityConstructionPair:
                // the setter needs the pointer to reach the current station.
                _stationPointer = stationIterator;
                Identity = identity;
                Expression = expression;
            }

            public IdentityExpressionPair(ExpressionIdentity identity, StationPointer stationIterator)
            {
                _stationPointer = stationIterator;
                Identity = identity;
            }

            [DisplayName("Name")]
            public string Name
            {
                get => Identity.Name;
                // Goes through ExpressionIdentity.Name, so reserved names throw while names the
                // macro rejects are silently kept unchanged.
                set => Identity.Name = value;
            }

            [DisplayName("Funktion")]
            [ExpressionString]
            public string ExpressionString
            {
                get => Expression.String;
                set => Expression.String = value;
            }

            [DisplayName("Wert")]
            public double DefaultResult
            {
                // Evaluated again on each read, against the current station and the macro's
                // DefaultVariables, so it shows the value for the default settings rather than a
                // stationed position.
                get => Expression.Evaluate(_stationPointer.CurrentStation, _stationPointer.Macro.DefaultVariables);
            }

            [Browsable(false)]
            public ExpressionIdentity Identity { get; }

            [Browsable(false)]
            public Expression Expression
            {
                get => _stationPointer.CurrentStation.Expressions[Identity];

                set => _stationPointer.CurrentStation.SetExpression(Identity, value);
            }

            public override string ToString()
            {
                return string.Format(@"{0}", Identity);
            }
        }

        /// <summary>
        /// Subclasses supply the station-dependent values. This base turns the reserved names into
        /// numbers and owns a point cache keyed by identity, that is by Guid.
        /// </summary>
        public abstract class BaseVariableContext : IConstructionVariableContext
        {
            public const string RESERVED_VAR_CROSS_ANGLE = "querneigung";
            public const string RESERVED_VAR_DISTANCE_TO_START = "distanz_anfang";
            public const string RESERVED_VAR_DISTANCE_TO_END = "distanz_ende";
            public const string RESERVED_VAR_X = "x";
            public const string RESERVED_VAR_Y = "y";
            public const string RESERVED_VAR_Z = "z";
            protected readonly Dictionary<PointIdentity, Point> _pointCache;

            public BaseVariableContext()
            {
                _pointCache = new Dictionary<PointIdentity, Point>();
            }

            /// <summary>
            /// Builds a new array on each access; it contains the same six names that TryGetValue
            /// and IsReservedVarName accept.
            /// </summary>
            public static IReadOnlyList<string> ReservedNames =>
                new[] { RESERVED_VAR_CROSS_ANGLE, RESERVED_VAR_DISTANCE_TO_START, RESERVED_VAR_DISTANCE_TO_END, RESERVED_VAR_X, RESERVED_VAR_Y, RESERVED_VAR_Z }.AsReadOnly();

            public abstract double CrossAngleDeg { get; }
            public abstract BoundsOctree<Edge> CrossAngleEdges { get; }
            public abstract Point CrossAngleHit { get; }
            public abstract IReadOnlyDictionary<string, IReadOnlyList<Point>> ExternalLines { get; }
            public abstract IStationedPoint StationedPoint { get; }
            public abstract IReadOnlyList<IStationedPoint> Points { get; }
            public abstract int Index { get; }
            public abstract double DistanceToStart { get; }
            public abstract double DistanceToEnd { get; }
            public abstract bool IsNextSide { get; }
            public abstract ExpressionOverrides Overrides { get; }
            public abstract IStation Station { get; }
            public abstract double X { get; }
            public abstract double Y { get; }
            public abstract double Z { get; }

            /// <summary>
            /// The lookup is case-insensitive, so "X" returns X. Only the six reserved names
            /// resolve; any other key gives 0.0 and false.
            /// </summary>
            public bool TryGetValue(string key, out double value)
            {
                switch (key.ToLower())
                {
                    case RESERVED_VAR_CROSS_ANGLE:
                        value = CrossAngleDeg;
                        return true;
                    case RESERVED_VAR_DISTANCE_TO_START:
                        value = DistanceToStart;
                        return true;
                    case RESERVED_VAR_DISTANCE_TO_END:
                        value = DistanceToEnd;
                        return true;
                    case RESERVED_VAR_X:
                        value = X;
                        return true;
                    case RESERVED_VAR_Y:
                        value = Y;
                        return true;
                    case RESERVED_VAR_Z:
                        value = Z;
                        return true;
                }

                value = 0.0;
                return false;
            }

            public abstract void SetStationedPoints(IReadOnlyList<IStationedPoint> points);
            public abstract void SetDistance(double distance, double lineLength);

            /// <summary>
            /// Uses the same lower-casing as TryGetValue, so "Querneigung" counts as reserved too.
            /// </summary>
            public static bool IsReservedVarName(string name)
            {
                switch (name.ToLower())
                {
                    case RESERVED_VAR_CROSS_ANGLE:
                    case RESERVED_VAR_DISTANCE_TO_START:
                    case RESERVED_VAR_DISTANCE_TO_END:
                    case RESERVED_VAR_X:
                    case RESERVED_VAR_Y:
                    case RESERVED_VAR_Z:
                        return true;
                }

                return false;
            }

            /// <summary>
            /// Looks up a point list by key, cuts the plane through the stationed point (built from
            /// its Point, Up and DirectionVector) with each edge of that list, and keeps the hit
            /// nearest the stationed point. It returns null for an unknown key, when no edge meets
            /// the plane, or when the nearest hit is beyond maximumDistance: a hit 2.5 away with a
            /// maximum of 2 gives null.
            /// </summary>
            public static Point GetExternalLineIntersection(IConstructionVariableContext context, string key, double maximumDistance)
            {
                // DefaultVariableContext reports null ExternalLines, so for it this returns before
                // StationedPoint, which is also null there, is read.
                if (key == null || context.ExternalLines == null || !context.ExternalLines.TryGetValue(key, out var points))
                {
                    return null;
                }

                var x = new Plane(context.StationedPoint.Point, context.StationedPoint.Up,
                    context.StationedPoint.DirectionVector);

                // The intersections run under a pushed absolute epsilon of 1e-8 with the current
                // relative epsilon; the PopEpsilon below must pair with this push.
                Global.PushEpsilon(1e-8, Global.RelativeEpsilon, nameof(GetExternalLineIntersection));

                var result = points.ToEdges()
                    .Select(x.Intersect3d)
                    .NotNull()
                    .OrderBy(context.StationedPoint.Point.DistanceTo)
                    .FirstOrDefault();

                Global.PopEpsilon();

                if (result == null)
                {
                    return null;
                }

                if (context.StationedPoint.Point.DistanceTo(result) > maximumDistance)
                {
                    return null;
                }

                return result;
            }

            public virtual bool TryGetCachedPoint(PointIdentity identity, out Point point)
            {
                return _pointCache.TryGetValue(identity, out point);
            }

            /// <summary>
            /// Dictionary.Add throws on an identity that is already cached, so callers need
            /// TryGetCachedPoint first or a cleared cache.
            /// </summary>
            public virtual void AddCachedPoint(PointIdentity identity, Point point)
            {
                if (point == null)
                {
                    throw new ArgumentNullException(nameof(point));
                }

                _pointCache.Add(identity, point);
            }
        }

        /// <summary>
        /// Holds editable fixed values for the six reserved variables. Every station-dependent
        /// member returns null, -1 or false, and the two setters do nothing, so evaluation under
        /// this context sees only these defaults.
        /// </summary>
        public sealed class DefaultVariableContext : BaseVariableContext, SerializationInterface
        {
            public DefaultVariableContext(BmMacro macro)
            {
                Macro = macro;
                Overrides = new ExpressionOverrides(macro);
            }

            /// <summary>
            /// Each DisplayName is the reserved variable name, so a property grid lists these
            /// values under the names expressions use.
            /// </summary>
            [DisplayName(RESERVED_VAR_CROSS_ANGLE)]
            public double DefaultCrossAngle { get; set; }

            [DisplayName(RESERVED_VAR_DISTANCE_TO_START)]
            public double DefaultDistanceToStart { get; set; }

            [DisplayName(RESERVED_VAR_DISTANCE_TO_END)]
            public double DefaultDistanceToEnd { get; set; }

            [DisplayName(RESERVED_VAR_X)]
            public double DefaultX { get; set; }

            [DisplayName(RESERVED_VAR_Y)]
            public double DefaultY { get; set; }

            [DisplayName(RESERVED_VAR_Z)]
            public double DefaultZ { get; set; }

            [Browsable(false)]
            public override double DistanceToStart => DefaultDistanceToStart;

            [Browsable(false)]
            public override double DistanceToEnd => DefaultDistanceToEnd;

            [Browsable(false)]
            public override double CrossAngleDeg => DefaultCrossAngle;

            [Browsable(false)]
            public override BoundsOctree<Edge> CrossAngleEdges => null;

            [Browsable(false)]
            public override Point CrossAngleHit => null;

            [Browsable(false)]
            public override IReadOnlyDictionary<string, IReadOnlyList<Point>> ExternalLines => null;

            [Browsable(false)]
            public override IStationedPoint StationedPoint => null;

            [Browsable(false)]
            public override IReadOnlyList<IStationedPoint> Points => null;

            /// <summary>
            /// -1 because this context has no point list (Points is null), so there is no position
            /// in one.
            /// </summary>
            [Browsable(false)]
            public override int Index => -1;

            [Browsable(false)]
            public override ExpressionOverrides Overrides { get; }

            [Browsable(false)]
            public override IStation Station => null;

            [Browsable(false)]
            public override bool IsNextSide => false;

            [Browsable(false)]
            public BmMacro Macro { get; }

            [Browsable(false)]
            public override double X => DefaultX;

            [Browsable(false)]
            public override double Y => DefaultY;

            [Browsable(false)]
            public override double Z => DefaultZ;

            /// <summary>
            /// Copies the six defaults only. The copy gets a new ExpressionOverrides from the
            /// constructor and an empty point cache, so existing override values are not carried
            /// over.
            /// </summary>
            public DefaultVariableContext Copy()
            {
                return new DefaultVariableContext(Macro)
                {
                    DefaultCrossAngle = DefaultCrossAngle,
                    DefaultDistanceToStart = DefaultDistanceToStart,
                    DefaultDistanceToEnd = DefaultDistanceToEnd,
                    DefaultX = DefaultX,
                    DefaultY = DefaultY,
                    DefaultZ = DefaultZ
                };
            }

            /// <summary>
            /// Overrides are applied to the copy's own new ExpressionOverrides, leaving this
            /// context unchanged.
            /// </summary>
            public DefaultVariableContext CopyWithOverrides(ExpressionOverrides overrides)
            {
                var ret = Copy();
                ret.Overrides.OverrideValues(overrides);
                return ret;
            }

            /// <summary>
            /// AddCachedPoint rejects duplicates, so the cache has to be cleared before the same
            /// identities are cached again.
            /// </summary>
            public void ClearCache()
            {
                _pointCache.Clear();
            }

            public void DefineSerializationData(SerializationCallback cb)
            {
                // Version 1 holds only the cross angle. Version 2 adds X, Y, Z and the distance to
                // start; the distance to end appears in neither version.
                cb.HandleVersion(2);

                switch (cb.SerializationVersion)
                {
                    case 1:
                        DefaultCrossAngle = cb.AddDouble(DefaultCrossAngle);
                        break;
                    case 2:
                        DefaultX = cb.AddDouble(DefaultX);
                        DefaultY = cb.AddDouble(DefaultY);
                        DefaultZ = cb.AddDouble(DefaultZ);
                        // DistanceToStart returns DefaultDistanceToStart, so this writes the same
                        // value as the property being assigned.
                        DefaultDistanceToStart = cb.AddDouble(DistanceToStart);
                        DefaultCrossAngle = cb.AddDouble(DefaultCrossAngle);
                        break;
                }
            }

            /// <summary>
            /// Nothing to store: this context always reports its fixed defaults.
            /// </summary>
            public override void SetStationedPoints(IReadOnlyList<IStationedPoint> points)
            {
            }

            public override void SetDistance(double distance, double lineLength)
            {
            }
        }

        public sealed partial class DynamicVariableContext : BaseVariableContext
        {
            /// <summary>
            /// Per-instance state of DynamicVariableContext, matching the shape of the arguments
            /// that SetStationedPoints and SetDistance take, which DefaultVariableContext ignores.
            /// </summary>
            private IReadOnlyList<IStationedPoint> _points;
            private int _index;
            private double _distanceToStart;
            private double _distanceToEnd;
        }
    }
}
