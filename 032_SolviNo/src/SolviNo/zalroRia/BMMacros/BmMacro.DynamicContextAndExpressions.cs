/*
 * Macro expressions are compiled with Flee and evaluated here against a per-point variable
 * context. DynamicVariableContext wraps one stationed point on one side, previous or next. It
 * finds where reference edges cross the point's section plane and the angle to that crossing.
 * Expression keeps its text either as a constant or as a compiled delegate. During Evaluate it
 * holds the current station and variable context in fields, which its Flee callbacks and the P
 * function read, and clears them afterwards. Dependency analysis compiles the text again against
 * an analysing context that records the variables, points and constructions it touches, then walks
 * that graph across stations to find cycles.
 */
using valtenia;
using valtenia.VectorGeometry;
using DevExpress.XtraEditors;
using Flee.PublicTypes;
using solvino.drareTra;
using caldero;
using fennoNor;
using fennoNor.garvotor_common;
using fennoNor.garvotor_customComparer;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_Extensions.Generic;
using fennoNor.telnezo.Octree;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Serialization;
using Point = valtenia.VectorGeometry.Point;
using SerializationCallback = caldero.SerializationCallback;

namespace solvino.zalroRia.BMMacros
{
    public sealed partial class BmMacro : SerializationInterface, BmMacro.IExpressionDependencyContext
    {
        public sealed partial class DynamicVariableContext : BaseVariableContext
        {
            /// <summary>
            /// Throws on a null stationed point. The crossing and its angle are computed once here,
            /// but points, index and distances stay at their defaults until SetStationedPoints and
            /// SetDistance are called.
            /// </summary>
            public DynamicVariableContext(IStationedPoint stationed, BoundsOctree<Edge> crossAngleEdges, IReadOnlyDictionary<string, IReadOnlyList<Point>> externalLines, bool forward)
            {
                IStationedPoint iStationedPoint = stationed;
                if (stationed == null)
                {
                    throw new ArgumentNullException(nameof(stationed));
                }
                StationedPoint = iStationedPoint;
                CrossAngleEdges = crossAngleEdges;
                // CrossAngleEdges must be assigned first because it is read here, and the hit must
                // exist before the angle can be derived from it.
                CrossAngleHit = NearestCrossAngleHit(CrossAngleEdges, stationed.Point, stationed.DirectionVector, stationed.Up);
                CrossAngleDeg = GetCrossAngle(stationed.Point, CrossAngleHit, stationed.Up);
                ExternalLines = externalLines;
                IsNextSide = forward;
            }

            /// <summary>
            /// Used only by Copy. It takes the already computed hit and angle so the octree search
            /// is not repeated, and carries the point list, index and distance to start over into
            /// the new context.
            /// </summary>
            private DynamicVariableContext(IStationedPoint stationed, BoundsOctree<Edge> crossAngleEdges, IReadOnlyDictionary<string, IReadOnlyList<Point>> externalLines, bool forward, Point crossAngleHit, double crossAngleDeg, IReadOnlyList<IStationedPoint> points, int index, double distance)
            {
                IStationedPoint iStationedPoint = stationed;
                if (stationed == null)
                {
                    throw new ArgumentNullException(nameof(stationed));
                }
                StationedPoint = iStationedPoint;
                CrossAngleEdges = crossAngleEdges;
                // The null-conditional keeps a missing crossing null instead of throwing.
                CrossAngleHit = crossAngleHit?.DeepCopy();
                CrossAngleDeg = crossAngleDeg;
                ExternalLines = externalLines;
                IsNextSide = forward;
                _points = points;
                _index = index;
                _distanceToStart = distance;
            }

            public override BoundsOctree<Edge> CrossAngleEdges { get; }

            public override double CrossAngleDeg { get; }

            public override Point CrossAngleHit { get; }

            public override IReadOnlyDictionary<string, IReadOnlyList<Point>> ExternalLines { get; }

            public override IStationedPoint StationedPoint { get; }

            /// <summary>
            /// Points, Index and the two distances return fields that SetStationedPoints and
            /// SetDistance assign.
            /// </summary>
            public override IReadOnlyList<IStationedPoint> Points => _points;

            public override int Index => _index;

            public override double DistanceToStart => _distanceToStart;

            public override double DistanceToEnd => _distanceToEnd;

            public override bool IsNextSide { get; }

            /// <summary>
            /// The side flag picks the override set: OverridesNext when IsNextSide is true,
            /// OverridesPrev otherwise.
            /// </summary>
            public override ExpressionOverrides Overrides
            {
                get
                {
                    if (!IsNextSide)
                    {
                        return StationedPoint.OverridesPrev;
                    }
                    return StationedPoint.OverridesNext;
                }
            }

            /// <summary>
            /// Uses the same side rule as Overrides: the next station when IsNextSide is true, the
            /// previous one otherwise.
            /// </summary>
            public override IStation Station
            {
                get
                {
                    if (!IsNextSide)
                    {
                        return StationedPoint.Previous;
                    }
                    return StationedPoint.Next;
                }
            }

            public override double X => StationedPoint.Point.X;

            public override double Y => StationedPoint.Point.Y;

            public override double Z => StationedPoint.Point.Z;

            /// <summary>
            /// By default it returns the context for the opposite side of the same point, reusing
            /// the crossing, angle, point list, index and distance to start. With invertDirection
            /// false it keeps the current side.
            /// </summary>
            public DynamicVariableContext Copy(bool invertDirection = true)
            {
                IStationedPoint stationedPoint = StationedPoint;
                BoundsOctree<Edge> crossAngleEdges = CrossAngleEdges;
                IReadOnlyDictionary<string, IReadOnlyList<Point>> externalLines = ExternalLines;
                bool forward;
                if (!invertDirection)
                {
                    forward = IsNextSide;
                }
                else
                {
                    forward = !IsNextSide;
                }
                return new DynamicVariableContext(stationedPoint, crossAngleEdges, externalLines, forward, CrossAngleHit, CrossAngleDeg, Points, Index, DistanceToStart);
            }

            /// <summary>
            /// Where the reference edges cross the section plane of the stationed point (spanned by
            /// its side vector and up), the crossing nearest to the point; null without edges or
            /// crossings.
            /// </summary>
            private static Point NearestCrossAngleHit(BoundsOctree<Edge> crossAngleEdges, Point point, Vector3d directionVector, Vector3d up)
            {
                if (crossAngleEdges == null)
                {
                    return null;
                }
                // The plane passes through the point and is built from the direction vector and
                // up, so each edge is tested against the cross-section at this station.
                Plane section = new Plane(point, directionVector, up);
                return crossAngleEdges.GetAll()
                    .Select(e => e.TryFindLinePointIntersection(section, out Point hit) ? hit : null)
                    .Where(hit => hit != null)
                    .OrderBy(hit => hit.DistanceTo(point))
                    .FirstOrDefault();
            }

            /// <summary>
            /// The result is 0 when there is no crossing; otherwise it is 90 degrees minus the
            /// signed angle between up and the vector from the point to the hit. For example, a
            /// signed angle of π/2 (hit perpendicular to up) gives 0 degrees, and a signed angle of
            /// 0 (hit straight along up) gives 90 degrees.
            /// </summary>
            private static double GetCrossAngle(Point point, Point crossAngleHit, Vector3d up)
            {
                if (crossAngleHit is null)
                {
                    return 0.0;
                }
                Vector3d vector3d = new Vector3d(point, crossAngleHit);
                return Angle.FromRAD(Math.PI / 2.0 - Vector3d.SignedAngle(up, vector3d)).DEG;
            }

            /// <summary>
            /// The index is found with Equals against the wrapped point. The list is stored before
            /// the lookup, so when the point is missing the exception is thrown after _points has
            /// already been replaced and _index holds -1.
            /// </summary>
            public override void SetStationedPoints(IReadOnlyList<IStationedPoint> points)
            {
                _points = points;
                _index = points.FindIndex((IStationedPoint p) => p.Equals(StationedPoint));
                if (_index < 0)
                {
                    throw new ArgumentException("contextPoints don't contain current Point.");
                }
            }

            /// <summary>
            /// Distance to end is the remainder of the line. For example, start 30 on a line of
            /// length 100 gives 70. No clamping is done, so a start beyond the length yields a
            /// negative value.
            /// </summary>
            public override void SetDistance(double distanceToStart, double lineLength)
            {
                _distanceToStart = distanceToStart;
                _distanceToEnd = lineLength - distanceToStart;
            }
        }

        public sealed partial class Expression : IPostInitializationSerialization<IExpressionDependencyContext>, SerializationInterface, IPostInitializationSerialization<IMacroConstruction>, IMacroComponentId
        {
            public sealed partial class AritmhmetricContext : IArithmeticContext
            {
                /// <summary>
                /// Passed to Flee as the context owner, so its public methods are callable by name
                /// in expression text, for example Dist(P(A);P(B)) with ';' separating arguments.
                /// It throws on a null expression.
                /// </summary>
                public AritmhmetricContext(Expression expression)
                {
                    Expression expression2 = expression;
                    if (expression == null)
                    {
                        throw new ArgumentNullException(nameof(expression));
                    }
                    Expression = expression2;
                }

                public Expression Expression { get; }

                /// <summary>
                /// It reads the owning expression's dependency context, current station and current
                /// variable context, so it only works while that expression is inside Evaluate.
                /// </summary>
                public Point P(string name)
                {
                    // A point is addressed by its name among the macro's point identities; the
                    // first match wins if names repeat.
                    PointIdentity pointIdentity = Expression._dependencyContext.Macro.PointIdentities.Values.FirstOrDefault((PointIdentity p) => p.Name == name);
                    if (pointIdentity == null)
                    {
                        // An unknown name aborts the whole evaluation with this exception.
                        throw new InvalidOperationException("point : " + name + " could not be found");
                    }
                    // The point is resolved in the station being evaluated, with the same variable
                    // context, so one name can yield different positions per station and side.
                    return Expression._currentStationContext.GetPoint(pointIdentity, Expression._currentVariableContext);
                }

                public double Dist(Point a, Point b)
                {
                    return a.Distance2DTo(b);
                }

                public double X(Point a)
                {
                    return a.X;
                }

                public double Y(Point a)
                {
                    return a.Y;
                }

                /// <summary>
                /// Absolute difference of the X coordinates; for example, X values of 3 and 7 give
                /// 4. DistY does the same for Y.
                /// </summary>
                public double DistX(Point a, Point b)
                {
                    return (a.X - b.X).Abs();
                }

                public double DistY(Point a, Point b)
                {
                    return (a.Y - b.Y).Abs();
                }

                /// <summary>
                /// The vector runs from a to b.
                /// </summary>
                public Vector3d V(Point a, Point b)
                {
                    return new Vector3d(a, b);
                }
            }

            /// <summary>
            /// Matches the FunctionArgumentSeparator that CreateExpressionContext sets.
            /// </summary>
            public const char ARG_SEPERATOR = ';';

            /// <summary>
            /// Bound to _owner, so P, Dist and the other helper functions resolve against this
            /// expression.
            /// </summary>
            private readonly ExpressionContext _context;

            private readonly AritmhmetricContext _owner;

            private IGenericExpression<double> _expression;

            private IExpressionDependencyContext _dependencyContext;

            /// <summary>
            /// Set only for the duration of the public Evaluate; the Flee callbacks throw while it
            /// is null.
            /// </summary>
            private Station _currentStationContext;

            private IConstructionVariableContext _currentVariableContext;

            private string _string;

            /// <summary>
            /// A value means the text is a plain number (or blank), so _expression is null and no
            /// contexts are needed to evaluate.
            /// </summary>
            private double? _constantValue;

            /// <summary>
            /// Either a word followed by a parenthesised group without ';', or any run of
            /// characters other than ';'. RenamePointVariables uses it in a lookbehind.
            /// </summary>
            public static string SpecialCharsRegex
            {
                get
                {
                    return "[\\w]*\\([^" + Regex.Escape(SpecialChars) + "]*\\)|[^" + Regex.Escape(SpecialChars) + "]*";
                }
            }

            public static string SpecialChars => $"{';'}";

            [Browsable(false)]
            public bool Constant => _constantValue.HasValue;

            [Browsable(false)]
            public System.Guid Guid { get; private set; }

            public IMacroConstruction Owner { get; private set; }

            public BmMacro Macro => _dependencyContext.Macro;

            /// <summary>
            /// Assigning goes through SetString with the cyclic check enabled, so it can throw and
            /// leave the previous text in place.
            /// </summary>
            public string String
            {
                get
                {
                    return _string;
                }
                set
                {
                    SetString(value);
                }
            }

            /// <summary>
            /// The handlers are attached before any text is compiled, so compiling in SetString can
            /// already resolve identifiers as doubles.
            /// </summary>
            private Expression()
            {
                _owner = new AritmhmetricContext(this);
                _context = CreateExpressionContext(_owner);
                _context.Variables.ResolveVariableType += Variables_ResolveVariableType;
                _context.Variables.ResolveVariableValue += Variables_ResolveVariableValue;
                _context.Variables.ResolveFunction += Variables_ResolveFunction;
            }

            /// <summary>
            /// _dependencyContext has to be set before SetString because the cyclic check reads its
            /// stations. unsafeInit skips that check.
            /// </summary>
            public Expression(string @string, IExpressionDependencyContext dependencyContext, bool unsafeInit = false)
                : this()
            {
                _dependencyContext = dependencyContext;
                SetString(@string, !unsafeInit);
            }

            /// <summary>
            /// Owner is assigned only after the chained constructor has run SetString, so the owner
            /// test inside SetString sees null for the initial text.
            /// </summary>
            public Expression(string @string, IExpressionDependencyContext dependencyContext, IMacroConstruction owner, bool unsafeInit = false)
                : this(@string, dependencyContext, unsafeInit)
            {
                Owner = owner;
            }

            /// <summary>
            /// Blank text becomes the constant 0 stored as "0d". Numeric text becomes a constant.
            /// Anything else is checked for cycles and then compiled.
            /// </summary>
            private void SetString(string value, bool checkCyclicReference = true)
            {
                if (value == _string)
                {
                    return;
                }
                if (string.IsNullOrWhiteSpace(value))
                {
                    _expression = null;
                    _string = "0d";
                    _constantValue = 0.0;
                }
                else
                {
                    // Whitespace between digit groups is removed so grouped numbers parse. For
                    // example, "1 000" becomes "1000": "1" matches alone, then " 000" matches and
                    // loses its space.
                    value = Regex.Replace(value, "[-]?(\\s+[0-9]+)*[,|\\.]?[0-9]+", (Match m) => m.Value.Replace(" ", ""));
                    if (double.TryParse(value, out var result))
                    {
                        _expression = null;
                        _string = value;
                        _constantValue = result;
                    }
                    else
                    {
                        if (string.IsNullOrWhiteSpace(value))
                        {
                            _expression = null;
                            _string = value;
                            _constantValue = 0.0;
                            return;
                        }
                        // Each station is analysed separately. A station with a dependency cycle,
                        // or a reference back to this expression's owning construction (by
                        // reference identity), makes the assignment throw.
                        if (checkCyclicReference)
                        {
                            foreach (Station station in _dependencyContext.Stations)
                            {
                                if (!TryGetDependencies(value, station, out var _, out var referencedConstructions, out var _))
                                {
                                    throw new InvalidOperationException($"Creating cyclic expression reference in station {station}.");
                                }
                                if (Owner != null && referencedConstructions.Contains(Owner, ReferenceEquality<IMacroConstruction>.Default))
                                {
                                    throw new InvalidOperationException($"Creating cyclic expression reference in station {station}.");
                                }
                            }
                        }
                        // It is compiled before any field is written, so a compile error leaves
                        // the previous text, constant and delegate untouched.
                        IGenericExpression<double> compiled = _context.CompileGeneric<double>(value);
                        _string = value;
                        _constantValue = null;
                        _expression = compiled;
                    }
                }
            }

            /// <summary>
            /// Used for both evaluation and dependency analysis, so both parse the same syntax.
            /// Math members become callable, ',' is the decimal separator, ';' separates arguments,
            /// and ",5" is accepted as 0.5.
            /// </summary>
            private static ExpressionContext CreateExpressionContext(IArithmeticContext owner)
            {
                ExpressionContext expressionContext = new ExpressionContext(owner);
                expressionContext.Imports.AddType(typeof(Math));
                expressionContext.ParserOptions.DecimalSeparator = ',';
                expressionContext.ParserOptions.FunctionArgumentSeparator = ';';
                expressionContext.ParserOptions.RequireDigitsBeforeDecimalPoint = false;
                return expressionContext;
            }

            public void RenamePointVariables(string oldName, string newName)
            {
                // It matches oldName only where it stands as the whole argument between "P(" and
                // ")". For example, renaming A to C turns Dist(P(A);P(B)) into Dist(P(C);P(B)).
                string pattern = "(?<=(^|" + SpecialCharsRegex + ")P\\()" + Regex.Escape(oldName) + "(?=\\))";
                // A MatchEvaluator inserts newName literally, so characters such as '$' in the new
                // name are not read as substitution syntax.
                string newValue = Regex.Replace(String, pattern, (Match s) => newName);
                // The renamed text is stored with the cyclic check.
                SetString(newValue);
            }

            private void Variables_ResolveFunction(object sender, ResolveFunctionEventArgs e)
            {
            }

            /// <summary>
            /// Lookup order is: a value from the variable context first, then an override for the
            /// current side, then the station's own expression for that name. The last two are
            /// evaluated recursively with the same station and variable context.
            /// </summary>
            private void Variables_ResolveVariableValue(object sender, ResolveVariableValueEventArgs e)
            {
                if (_currentStationContext == null)
                {
                    throw new InvalidOperationException();
                }
                if (_currentVariableContext == null)
                {
                    throw new InvalidOperationException();
                }
                double value;
                if (_currentVariableContext.TryGetValue(e.VariableName, out value))
                {
                    e.VariableValue = value;
                    return;
                }
                ExpressionOverrides overrides = _currentVariableContext.Overrides;
                Expression expression;
                if (overrides != null && overrides.TryGetOverride(e.VariableName, out expression))
                {
                    e.VariableValue = expression.Evaluate(_currentStationContext, _currentVariableContext);
                }
                else
                {
                    e.VariableValue = _currentStationContext.Expressions[Macro.ExpressionIdentities[e.VariableName]].Evaluate(_currentStationContext, _currentVariableContext);
                }
            }

            /// <summary>
            /// Every identifier is typed as double, both when evaluating and when analysing.
            /// </summary>
            private static Type GetVarType(string name)
            {
                return typeof(double);
            }

            private void Variables_ResolveVariableType(object sender, ResolveVariableTypeEventArgs e)
            {
                e.VariableType = GetVarType(e.VariableName);
            }

            /// <summary>
            /// Constants return at once without any context. Otherwise the variable context is held
            /// only while Flee evaluates, because the callbacks read it from the field.
            /// </summary>
            private double Evaluate(IConstructionVariableContext varContext)
            {
                if (Constant)
                {
                    return _constantValue.Value;
                }
                if (_currentStationContext == null)
                {
                    throw new InvalidOperationException("This expression cannot be evaluated in a constant context.");
                }
                if (varContext == null)
                {
                    throw new InvalidOperationException("This expression cannot be evaluated without a variable context.");
                }
                _currentVariableContext = varContext;
                double result = _expression.Evaluate();
                _currentVariableContext = null;
                return result;
            }

            /// <summary>
            /// The station context must be set before the inner Evaluate, since both it and the
            /// variable context are checked there and in the callbacks.
            /// </summary>
            public double Evaluate(Station tempContext, IConstructionVariableContext varContext)
            {
                if (tempContext == null)
                {
                    throw new ArgumentNullException(nameof(tempContext));
                }
                _currentStationContext = tempContext;
                double result = Evaluate(varContext);
                _currentStationContext = null;
                return result;
            }

            /// <summary>
            /// It builds a fresh expression from the same text, bound to newParent. The cyclic
            /// check runs against the new parent's stations, and Owner and Guid are not carried
            /// over.
            /// </summary>
            public Expression Copy(Station newParent)
            {
                return new Expression(String, newParent);
            }

            /// <summary>
            /// Numeric strings succeed without compiling. Otherwise a throwaway expression is
            /// built, with the cyclic check, and any exception from that is returned in exception.
            /// </summary>
            public static bool TryCompile(string expression, IExpressionDependencyContext dependencyContext, out Exception exception)
            {
                exception = null;
                if (double.TryParse(expression, out var _))
                {
                    return true;
                }
                try
                {
                    new Expression(expression, dependencyContext);
                    return true;
                }
                catch (Exception ex)
                {
                    exception = ex;
                    return false;
                }
            }

            /// <summary>
            /// Compiles the text against an analysing context whose events record the constructions
            /// and point identities it touches. The compiled expression is then evaluated once so
            /// that variable and function callbacks fire. Each variable except cos and sin is
            /// recorded as an expression identity, and 0 is returned for all of them.
            /// </summary>
            private static IReadOnlyList<ExpressionIdentity> GetVariables(IExpressionDependencyContext dependencyContext, string expression, out HashSet<IMacroConstruction> resolvedMacroComponents, out HashSet<PointIdentity> resolvedPointIdentities)
            {
                if (double.TryParse(expression, out var _))
                {
                    resolvedMacroComponents = new HashSet<IMacroConstruction>();
                    resolvedPointIdentities = new HashSet<PointIdentity>();
                    return new List<ExpressionIdentity>();
                }
                HashSet<IMacroConstruction> referencedMacroConstructions = (resolvedMacroComponents = new HashSet<IMacroConstruction>());
                HashSet<PointIdentity> referencedPointIdentities = (resolvedPointIdentities = new HashSet<PointIdentity>());
                AnalyticalArithmeticContext context = new AnalyticalArithmeticContext(dependencyContext);
                context.ConstructionResolved += delegate (IMacroConstruction c)
                {
                    referencedMacroConstructions.Add(c);
                };
                context.PointIdentityResolved += delegate (PointIdentity p)
                {
                    referencedPointIdentities.Add(p);
                };
                ExpressionContext expressionContext = CreateExpressionContext(context);
                HashSet<ExpressionIdentity> result = new HashSet<ExpressionIdentity>();
                expressionContext.Variables.ResolveVariableType += delegate (object s, ResolveVariableTypeEventArgs e)
                {
                    e.VariableType = GetVarType(e.VariableName);
                    return;
                };
                expressionContext.Variables.ResolveVariableValue += delegate (object s, ResolveVariableValueEventArgs e)
                {
                    switch (e.VariableName)
                    {
                        case "cos":
                        case "sin":
                            break;
                        default:
                            // A name with no identity in the macro fails at this lookup, so the
                            // analysis itself throws.
                            result.Add(dependencyContext.Macro.ExpressionIdentities[e.VariableName]);
                            break;
                    }
                    e.VariableValue = 0.0;
                };
                expressionContext.CompileDynamic(expression).Evaluate();
                return result.AsReadOnly();
            }

            /// <summary>
            /// This is a breadth-first walk over expression identities. Each queue item carries the
            /// set of identities on its own path, starting from seed, and meeting a key already on
            /// that path marks a cycle. For example, with a = b+1 and b = a*2, analysing "a" visits
            /// a, then b, then reaches a again with a on the path, so it returns false.
            /// </summary>
            public static bool TryGetDependencies(string expressionString, IExpressionDependencyContext dependencyContext, out IReadOnlyList<ExpressionIdentity> expressionDependencies, out HashSet<IMacroConstruction> referencedConstructions, out HashSet<PointIdentity> referencedPointIdentities, ExpressionIdentity seed = null)
            {
                if (double.TryParse(expressionString, out var _))
                {
                    expressionDependencies = new List<ExpressionIdentity>();
                    referencedConstructions = new HashSet<IMacroConstruction>();
                    referencedPointIdentities = new HashSet<PointIdentity>();
                    return true;
                }
                HashSet<ExpressionIdentity> hashSet = new HashSet<ExpressionIdentity>();
                Queue<(ExpressionIdentity, HashSet<ExpressionIdentity>)> queue = GetVariables(dependencyContext, expressionString, out referencedConstructions, out referencedPointIdentities).Select((ExpressionIdentity v) => (v, new HashSet<ExpressionIdentity> { seed })).ToQueue();
                bool result = false;
                while (queue.Count > 0)
                {
                    (ExpressionIdentity, HashSet<ExpressionIdentity>) tuple = queue.Dequeue();
                    var (key, expressionIdentities) = tuple;
                    if (!expressionIdentities.Add(key))
                    {
                        result = true;
                        continue;
                    }
                    // Each identity is expanded only once, even when reached by several paths.
                    if (!hashSet.Add(key))
                    {
                        continue;
                    }
                    // Variables of the identity's expression in every station are queued, each
                    // with its own copy of the path.
                    foreach (Station station in dependencyContext.Stations)
                    {
                        Expression expression = station.Expressions[key];
                        IReadOnlyList<ExpressionIdentity> variables = GetVariables(dependencyContext, expression.String, out var resolvedMacroComponents, out var resolvedPointIdentities);
                        referencedConstructions.UnionWith(resolvedMacroComponents);
                        referencedPointIdentities.UnionWith(resolvedPointIdentities);
                        foreach (ExpressionIdentity item in variables)
                        {
                            queue.Enqueue((item, expressionIdentities.ToHashSet()));
                        }
                    }
                }
                // Adds one level of dependencies of the referenced constructions. ToList
                // materialises them before UnionWith, because the set would otherwise change while
                // it is being enumerated.
                referencedConstructions.UnionWith(referencedConstructions.SelectMany((IMacroConstruction c) => c.GetDependencies(new DefaultDependencyCache()).OfType<IMacroConstruction>()).ToList());
                expressionDependencies = hashSet.AsReadOnly();
                return !result;
            }

            /// <summary>
            /// Runs the static analysis with each station as context and merges the results. It
            /// returns false if any station reports a cycle.
            /// </summary>
            public bool TryGetDependencies(out IReadOnlyList<ExpressionIdentity> dependencies, out HashSet<IMacroConstruction> referencedConstructions, out HashSet<PointIdentity> referencedPointIdentities)
            {
                bool flag = true;
                HashSet<ExpressionIdentity> hashSet = new HashSet<ExpressionIdentity>();
                referencedConstructions = new HashSet<IMacroConstruction>();
                referencedPointIdentities = new HashSet<PointIdentity>();
                bool flag2 = false;
                foreach (Station station in _dependencyContext.Stations)
                {
                    if (!TryGetDependencies(_string, station, out var expressionDependencies, out var referencedConstructions2, out var referencedPointIdentities2))
                    {
                        flag2 |= flag;
                    }
                    hashSet.UnionWith(expressionDependencies);
                    referencedConstructions.UnionWith(referencedConstructions2);
                    referencedPointIdentities.UnionWith(referencedPointIdentities2);
                }
                dependencies = hashSet.AsReadOnly();
                return !flag2;
            }

            /// <summary>
            /// Only changes the text when oldName is a real variable dependency. It replaces whole
            /// tokens found by AllowedNamesRegex that equal oldName, so renaming a leaves ab alone,
            /// and it stores the result through String with the cyclic check.
            /// </summary>
            public void RenameVariable(string oldName, string newName)
            {
                ExpressionIdentity key = new ExpressionIdentity(oldName, Macro);
                if (GetVariables(_dependencyContext, String, out var _, out var _).Contains(key))
                {
                    String = ExpressionIdentity.AllowedNamesRegex.Replace(String, (Match m) => (m.Value == oldName) ? newName : m.Value);
                }
            }

            /// <summary>
            /// Writes or reads the Guid and the text in version 1. The cyclic check is skipped
            /// because it reads _dependencyContext, which PostDefineSerializationData assigns only
            /// later.
            /// </summary>
            public void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                if (cb.SerializationVersion == 1)
                {
                    Guid = cb.AddGUID(Guid);
                    SetString(cb.AddString(String), checkCyclicReference: false);
                }
            }

            /// <summary>
            /// Second serialization pass: binds the dependency context that analysis and evaluation
            /// read.
            /// </summary>
            public void PostDefineSerializationData(SerializationCallback cb, IExpressionDependencyContext parent)
            {
                cb.HandleVersion(1);
                if (cb.SerializationVersion == 1)
                {
                    _dependencyContext = parent;
                }
            }

            /// <summary>
            /// Binds the owning construction, which the cyclic check in SetString compares against.
            /// </summary>
            public void PostDefineSerializationData(SerializationCallback cb, IMacroConstruction parent)
            {
                cb.HandleVersion(1);
                if (cb.SerializationVersion == 1)
                {
                    Owner = parent;
                }
            }

            /// <summary>
            /// Gives the expression a new random identity.
            /// </summary>
            void IMacroComponentId.ResetGuids()
            {
                Guid = System.Guid.NewGuid();
            }
        }
    }
}
