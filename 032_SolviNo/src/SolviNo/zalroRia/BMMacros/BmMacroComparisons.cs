/*
 * Defines the conditions and angle references of a macro construction. Conditions answer true or
 * false for a station: a fixed value, whether one point lies above another by Y, or a numeric
 * comparison of two expressions. Angle references return an angle, either from an expression or
 * from a reference line's direction plus an offset. Both hierarchies find dependencies and rename
 * variables through the expressions each subclass lists in GetLocalExpressions. Serialization runs
 * in two passes: DefineSerializationData carries plain values and expression objects, then
 * PostDefineSerializationData attaches the parent context or owner and, in read mode, resolves
 * points and lines stored by GUID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using valtenia.VectorGeometry;
using solvino.drareTra;
using caldero;
using fennoNor.garvotor_common;
using fennoNor.garvotor_customComparer;

namespace solvino.zalroRia.BMMacros;

public sealed partial class BmMacro
{
    public static partial class Comparisons
    {
        public abstract partial class Base : IComparison
        {
            
            /// <summary>
            /// Forwards the rename to every expression from GetLocalExpressions. Types that list
            /// none, such as Constant and PointAbovePoint, are left unchanged, and that includes
            /// the point fields of PointAbovePoint.
            /// </summary>
            public void RenameExpressionVariable(string oldName, string newName)
            {
                foreach (var ex in GetLocalExpressions())
                {
                    ex.RenameVariable(oldName, newName);
                }
            }
            /// <summary>
            /// Does the same forwarding as RenameExpressionVariable, but for point variable names
            /// inside the expressions. The PointIdentity fields of PointAbovePoint are not touched.
            /// </summary>
            public void RenamePointVariables(string oldName, string newName)
            {
                foreach (var ex in GetLocalExpressions())
                {
                    ex.RenamePointVariables(oldName, newName);
                }
            }
            /// <summary>
            /// Collects the expression-set and point dependencies of all local expressions into one
            /// set. If the cache already holds this object, the result is empty. Each expression is
            /// marked in the cache after it is read, so an expression reached again, here or from
            /// another object, adds nothing the second time.
            /// </summary>
            public virtual IEnumerable<object> GetDependencies(IDependencyCache cache)
            {
                if (cache.HasCached(this))
                    return [];
                // With reference equality, two distinct objects that compare equal are both kept,
                // while the same instance reached through two expressions appears once.
                var returnSet = new HashSet<object>(ReferenceEquality<object>.Default);
                foreach (var expression in GetLocalExpressions())
                {
                    // use cached dependencies for performance if one expset is shared between multiple objects, the dependencies will only be computed once 
                    if(cache.HasCached(expression))
                        continue;
                    // Each expression must be analyzed before dependencies are asked for.
                    // Otherwise TryGetDependencies fails and the whole call throws.
                    if(!expression.TryGetDependencies(out _, out var expSetDependencies, out var pointDependencies))
                        throw new InvalidOperationException("mathematical expression ist not analyzed");
                    returnSet.UnionWith(expSetDependencies);
                    returnSet.UnionWith(pointDependencies);
                    // The expression is marked only after its dependencies are merged, so a throw
                    // above leaves it uncached.
                    cache.AddCached(expression);
                }
                return returnSet;
            }

            /// <summary>
            /// This is the base step of the first serialization pass. Subclasses call it before
            /// their own version marker, so the marker order, base then derived, stays the same for
            /// reading and writing.
            /// </summary>
            public virtual void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
            }
            /// <summary>
            /// The second pass binds the condition to the context that owns it. Subclasses call
            /// this first and then resolve their own references through the same parent.
            /// </summary>
            public virtual void PostDefineSerializationData(SerializationCallback cb, IExpressionDependencyContext parent)
            {
                cb.HandleVersion(1);
                switch (cb.SerializationVersion)
                {
                    case 1:
                        // DependencyContext is read by the point setters and by GetDependencies of
                        // subclasses, so after loading it is set only once this pass has run.
                        DependencyContext = parent;
                        break;
                }
            }

            /// <summary>
            /// The default is empty. The rename and dependency methods see only the expressions a
            /// subclass lists here.
            /// </summary>
            public virtual IEnumerable<Expression> GetLocalExpressions()
            {
                yield break;
            }

        }
        
        /// <summary>
        /// Condition whose result is a stored bool, independent of station and variables.
        /// </summary>
        public sealed class Constant : Base
        {
            
            /// <summary>
            /// Leaves Value false until it is set or loaded.
            /// </summary>
            private Constant()
            {
            }
            
            private Constant(IExpressionDependencyContext dependencyContext)
                :base(dependencyContext)
            {
            }
            
            public Constant(IExpressionDependencyContext dependencyContext, bool value)
                :this(dependencyContext)
            {
                Value = value;
            }

            [Editable(true)]
            [Browsable(true)]
            [DisplayName("Wert")]
            [ReadOnly(false)]
            public bool Value { get; set; }

            /// <summary>
            /// Returns the stored value and ignores the station and variable context, so the result
            /// is the same at every station.
            /// </summary>
            public override bool IsMatch(Station station, IConstructionVariableContext variableContext)
            {
                return Value;
            }
            public override IComparison Copy(IExpressionDependencyContext dependencyContext)
            {
                return new Constant(dependencyContext, Value);
            }
            public override string ToString()
            {
                return "Konstante";
            }

            public override void DefineSerializationData(SerializationCallback cb)
            {
                base.DefineSerializationData(cb);
                cb.HandleVersion(1);
                switch (cb.SerializationVersion)
                {
                    case 1:
                        // One call serves both directions. In write mode it stores Value, and the
                        // returned value is assigned back so that in read mode the field takes the
                        // loaded bool.
                        Value = cb.AddBool(Value);
                        break;
                }
            }
            public override void PostDefineSerializationData(SerializationCallback cb, IExpressionDependencyContext parent)
            {
                base.PostDefineSerializationData(cb, parent);
                // Records this level's version marker even though there is no data, keeping the
                // marker sequence in step with the other subclasses' second pass.
                cb.HandleVersion(1);
            }
        }

        /// <summary>
        /// Condition that is true when the first point lies strictly above the reference point,
        /// judged by comparing their Y coordinates at a station.
        /// </summary>
        public sealed class PointAbovePoint : Base
        {
            /// <summary>
            /// The two fields hold PointIdentity references that Copy passes on as they are. They
            /// change only through the property setters or the second serialization pass.
            /// </summary>
            private PointIdentity _point1;
            private PointIdentity _point2;
            /// <summary>
            /// Leaves both points null until PostDefineSerializationData resolves them.
            /// </summary>
            private PointAbovePoint()
            {
            }

            public PointAbovePoint(IExpressionDependencyContext owner, PointIdentity point1, PointIdentity point2)
                : base(owner)
            {
                _point1 = point1 ?? throw new ArgumentNullException("Argument darf nicht null sein");
                _point2 = point2 ?? throw new ArgumentNullException("Argument darf nicht null sein");
            }

            [Editable(true)]
            [Browsable(true)]
            [DisplayName("Punkt")]
            [ReadOnly(false)]
            public PointIdentity Point1
            {
                get
                {
                    return _point1;
                }
                set
                {
                    // Setting the same point again returns before the station scan, so an
                    // unchanged value does not throw.
                    if(value.Equals(_point1))
                        return;
                    foreach (var station in DependencyContext.Stations)
                    {
                        // Checked against the new value: if any station's construction of the
                        // new point already depends on this condition, swapping the point is
                        // refused to keep the dependency graph free of cycles. The check runs
                        // before the field changes, so a throw leaves the old point in place.
                        if(station.GetPointConstruction(value).HasDependency(this))
                            throw new InvalidOperationException($"Es kann nicht der Punkt {value} verwendet werden, da ein Punkt dem ebenfalls diese Bedingung als Bedingung zugewiesen ist, in dessen Konstruktion verwendet wird: {this}. Es kann sonst eine zyklische Abhängigkeit entstehen");
                    }

                    _point1 = value;
                }
            }

            [DisplayName("Referenzpunkt")]
            [Editable(true)]
            [Browsable(true)]
            [ReadOnly(false)]
            public PointIdentity Point2
            {
                get
                {
                    return _point2;
                }
                set
                {
                    if(value.Equals(_point2))
                        return;
                    // The same cycle guard as Point1 applies to the reference point: every station
                    // is checked before _point2 changes.
                    foreach (var station in DependencyContext.Stations)
                    {
                        if(station.GetPointConstruction(value).HasDependency(this))
                            throw new InvalidOperationException($"Es kann nicht der Punkt {value} verwendet werden, da ein Punkt dem ebenfalls diese Bedingung als Bedingung zugewiesen ist, in dessen Konstruktion verwendet wird: {this}. Es kann sonst eine zyklische Abhängigkeit entstehen");
                    }
                    
                    _point2 = value;
                }
            }

            /// <summary>
            /// The copy shares the same PointIdentity instances and binds them to the new owner.
            /// </summary>
            public override IComparison Copy(IExpressionDependencyContext newOwner)
            {
                return new PointAbovePoint(newOwner, _point1, _point2);
            }
            /// <summary>
            /// Both points are evaluated for the given station and variables, then compared by Y
            /// only. Example: p1.Y = 5 and p2.Y = 3 gives true. Equal Y values give false, since
            /// the comparison is strict.
            /// </summary>
            public override bool IsMatch(Station station, IConstructionVariableContext variableContext)
            {
                Point p1 = station.GetPoint(_point1, variableContext);
                Point p2 = station.GetPoint(_point2, variableContext);
                return p1.Y > p2.Y;
            }
            public override string ToString()
            {
                return "Punktvergleich";
            }
        
            /// <summary>
            /// Adds both points to the expression dependencies and, through DependencyContext,
            /// everything their constructions depend on. The result is a concatenated sequence, not
            /// a set, so an item reached through both points can appear twice.
            /// </summary>
            public override IEnumerable<object> GetDependencies(IDependencyCache cache)
            {
                if (cache.HasCached(this))
                    return [];
                return [..base.GetDependencies(cache), Point1, ..DependencyContext.GetDependencies(Point1, cache), Point2, ..DependencyContext.GetDependencies(Point2, cache), ];
            }

            public override void DefineSerializationData(SerializationCallback cb)
            {
                base.DefineSerializationData(cb);
                cb.HandleVersion(1);
            }
            /// <summary>
            /// Points are stored by GUID in the second pass because resolving them needs
            /// parent.Macro, which is only passed in here.
            /// </summary>
            public override void PostDefineSerializationData(SerializationCallback cb, IExpressionDependencyContext parent)
            {
                base.PostDefineSerializationData(cb, parent);
                cb.HandleVersion(1);
                switch (cb.SerializationVersion)
                {
                    case 1:
                        // Write and read share these calls. In write mode the current GUIDs are
                        // stored; in read mode the returned GUIDs are the loaded ones.
                        var point1Guid = cb.AddGUID(_point1?.Guid ?? Guid.Empty);
                        var point2Guid = cb.AddGUID(_point2?.Guid ?? Guid.Empty);

                        if (cb.IsReadMode())
                        {
                            // The loaded GUIDs are looked up in the macro's PointIdentities, so
                            // the points need to be registered there when this pass runs.
                            _point1 = parent.Macro.PointIdentities[point1Guid];
                            _point2 = parent.Macro.PointIdentities[point2Guid];
                        }
                        break;
                
                }
            }
        }

        /// <summary>
        /// Condition that evaluates two expressions at a station and compares the two numbers with
        /// the chosen operator.
        /// </summary>
        public sealed class ExpressionCompare : Base
        {
            private Expression _expression1;
            private Expression _expression2;

            /// <summary>
            /// Leaves both expressions null. DefineSerializationData sets them and the second pass
            /// binds them.
            /// </summary>
            private ExpressionCompare()
            {
            }
        
            /// <summary>
            /// Both expression strings are parsed into new Expression objects bound to the given
            /// context.
            /// </summary>
            public ExpressionCompare(IExpressionDependencyContext context, string expression1, string expression2, ComparisonOperators @operator)
                : base(context)
            {
                
                _expression1 = new Expression(expression1, context);
                _expression2 = new Expression(expression2, context);
                Operator = @operator;
            }

            [ExpressionString]
            [DisplayName("Funktion 1")]
            public string Expression1String
            {
                get => _expression1.String;
                // Replaces the text inside the existing Expression object rather than creating a
                // new one.
                set => _expression1.String = value;
            }

            [DisplayName("Vergleich")]
            public ComparisonOperators Operator { get; set; }

            [ExpressionString]
            [DisplayName("Funktion 2")]
            public string Expression2String
            {
                get => _expression2.String;
                set => _expression2.String = value;
            }

            /// <summary>
            /// Rebuilds both expressions from their text against the new context instead of sharing
            /// the Expression objects. This lets the copy be renamed and analyzed on its own.
            /// </summary>
            public override IComparison Copy(IExpressionDependencyContext dependencyContext)
            {
                return new ExpressionCompare(dependencyContext, Expression1String, Expression2String, Operator);
            }
            public override IEnumerable<Expression> GetLocalExpressions()
            {
                // Appends to whatever the base lists, giving expression 1 then expression 2.
                // Rename and dependency collection reach both through this.
                return base.GetLocalExpressions().Append(_expression1).Append(_expression2);
            }
            
            public override string ToString()
            {
                return "Expression Compare";
            }

            /// <summary>
            /// Evaluates expression 1, then expression 2, and applies Operator. Example: ex1 = 2.0
            /// and ex2 = 3.0 gives true for Smaller and SmallerOrEquals, and false for Greater,
            /// GreaterOrEquals and Equal. Equal compares the doubles exactly, with no tolerance. An
            /// Operator value outside the enum throws.
            /// </summary>
            public override bool IsMatch(Station station, IConstructionVariableContext variableContext)
            {
                double ex1 = _expression1.Evaluate(station, variableContext);
                double ex2 = _expression2.Evaluate(station, variableContext);

                return Operator switch
                {
                    ComparisonOperators.Smaller => ex1 < ex2,
                    ComparisonOperators.Greater => ex1 > ex2,
                    ComparisonOperators.Equal => ex1 == ex2,
                    ComparisonOperators.GreaterOrEquals => ex1 >= ex2,
                    ComparisonOperators.SmallerOrEquals => ex1 <= ex2,
                    _ => throw new InvalidOperationException("unknown matching type")
                };
            }

            public override void DefineSerializationData(SerializationCallback cb)
            {
                base.DefineSerializationData(cb);
                cb.HandleVersion(1);
                switch (cb.SerializationVersion)
                {
                    case 1:
                        // Expressions are written as whole objects in the first pass. The second
                        // pass then hands each one the parent context.
                        _expression1 = cb.AddObjectNullable(_expression1);
                        _expression2 = cb.AddObjectNullable(_expression2);
                        // The operator is stored as its integer value, so reordering the enum
                        // members would change what existing data loads as.
                        Operator = cb.AddIntEnum(Operator);
                        break;
                }
            }
            public override void PostDefineSerializationData(SerializationCallback cb, IExpressionDependencyContext parent)
            {
                base.PostDefineSerializationData(cb, parent);
                cb.HandleVersion(1);
                switch (cb.SerializationVersion)
                {
                    case 1:
                        // The order, expression 1 then expression 2, must stay the same for
                        // reading and writing.
                        _expression1.PostDefineSerializationData(cb, parent);
                        _expression2.PostDefineSerializationData(cb, parent);
                        break;
                }
            }
        }
        /// <summary>
        /// Operators offered by ExpressionCompare. Each member carries a Description text, and
        /// IsMatch maps every member to one double comparison.
        /// </summary>
        public enum ComparisonOperators
        {
            [System.ComponentModel.Description("Größer als")]
            Greater,
            [System.ComponentModel.Description("Kleiner als")]
            Smaller,
            [System.ComponentModel.Description("Gleich")] 
            Equal,
            [System.ComponentModel.Description("Größer/Gleich")]
            GreaterOrEquals,
            [System.ComponentModel.Description("Kleiner/Gleich")]
            SmallerOrEquals
        }
    }

    public static partial class AngleRefs
    {
        /// <summary>
        /// Shared base for angle references. It keeps the dependency context and the owning
        /// construction, and provides the same expression-driven dependency and rename logic as the
        /// comparison base. Subclasses supply the expressions and GetAngle.
        /// </summary>
        public abstract class Base : IAngleRef
        {
            /// <summary>
            /// Leaves Owner and Context null until the two PostDefineSerializationData overloads
            /// set them.
            /// </summary>
            protected Base() { }
            
            protected Base(IExpressionDependencyContext context, IMacroConstruction owner)
            {
                Owner = owner;
                Context = context;
                
            }
            
            /// <summary>
            /// Owner may be null, for example when a LineAngleRef is created without one.
            /// </summary>
            [Browsable(false)]
            public IMacroConstruction? Owner { get; private set; }
            [Browsable(false)]
            public IExpressionDependencyContext Context { get; private set; }


            /// <summary>
            /// The first pass carries no data at this level, only the version marker that
            /// subclasses follow with their own.
            /// </summary>
            public virtual void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                switch (cb.SerializationVersion)
                {
                    case 1:
                        break;
                }
            }
            /// <summary>
            /// This is the context overload of the second pass, and it sets Context only.
            /// </summary>
            public virtual void PostDefineSerializationData(SerializationCallback cb, IExpressionDependencyContext parent)
            {
                cb.HandleVersion(1);
                switch (cb.SerializationVersion)
                {
                    case 1:
                        Context = parent;
                        break;
                }

            }
            
            /// <summary>
            /// This owner overload of the second pass is separate from the context overload. After
            /// loading, Owner stays null until it is called, and each subclass forwards it to its
            /// expression.
            /// </summary>
            public virtual void PostDefineSerializationData(SerializationCallback cb, IMacroConstruction parent)
            {
                cb.HandleVersion(1);
                switch (cb.SerializationVersion)
                {
                    case 1:
                        Owner = parent;
                        break;
                }
            }
            
            /// <summary>
            /// Uses the same algorithm as the comparison base. It returns nothing if this object is
            /// already cached, skips cached expressions, throws for unanalyzed ones and collects
            /// results by reference identity. Unlike the comparison base, it is not virtual.
            /// </summary>
            public IEnumerable<object> GetDependencies(IDependencyCache cache)
            {
                if (cache.HasCached(this))
                    return [];
                var returnSet = new HashSet<object>(ReferenceEquality<object>.Default);
                foreach (var expression in GetLocalExpressions())
                {
                    // use cached dependencies for performance if one expset is shared between multiple objects, the dependencies will only be computed once 
                    if(cache.HasCached(expression))
                        continue;
                    if(!expression.TryGetDependencies(out _, out var expSetDependencies, out var pointDependencies))
                        throw new InvalidOperationException("mathematical expression ist not analyzed");
                    returnSet.UnionWith(expSetDependencies);
                    returnSet.UnionWith(pointDependencies);
                    cache.AddCached(expression);
                }
                return returnSet;
            }

            /// <summary>
            /// Forwards to each expression listed by the subclass. The RefLine of LineAngleRef is
            /// not renamed here.
            /// </summary>
            public void RenameExpressionVariable(string oldName, string newName)
            {
                foreach (var expression in GetLocalExpressions())
                {
                    expression.RenameVariable(oldName, newName);
                }
            }
            public void RenamePointVariables(string oldName, string newName)
            {
                foreach (var expression in GetLocalExpressions())
                {
                    expression.RenamePointVariables(oldName, newName);
                }
            }
   
            /// <summary>
            /// Subclasses build the copy from their expression text against the given context and
            /// owner.
            /// </summary>
            public abstract IAngleRef Copy(IExpressionDependencyContext dependencyContext, IMacroConstruction owner);
            public abstract IEnumerable<Expression> GetLocalExpressions();
            public abstract double GetAngle(Station station, IConstructionVariableContext variableContext);
            public abstract override string ToString();
        }

        /// <summary>
        /// Angle reference whose angle is the value of a single expression.
        /// </summary>
        public sealed class ExpressionAngleRef : Base
        {
            private Expression _angleExpression;

            private ExpressionAngleRef()
            {
            }
            
            /// <summary>
            /// unsafeInit is passed through unchanged to the Expression constructor.
            /// </summary>
            public ExpressionAngleRef(string angleExpression, IExpressionDependencyContext dependencyContext, IMacroConstruction owner, bool unsafeInit = false)
                : base(dependencyContext, owner)
            {
                _angleExpression = new Expression(angleExpression, dependencyContext, owner, unsafeInit);
            }

            [DisplayName("Fix-Wert°")]
            public string ExpressionString
            {
                get => _angleExpression.String;
                set => _angleExpression.String = value;
            }

            /// <summary>
            /// Copies by text, passing true for unsafeInit, so the copy gets its own Expression
            /// rather than sharing this one.
            /// </summary>
            public override IAngleRef Copy(IExpressionDependencyContext dependencyContext, IMacroConstruction owner)
            {
                return new ExpressionAngleRef(_angleExpression.String, dependencyContext, owner, true);
            }
            
            public override void DefineSerializationData(SerializationCallback cb)
            {
                base.DefineSerializationData(cb);
                cb.HandleVersion(1);
                switch (cb.SerializationVersion)
                {
                    case 1:
                        // The expression object is carried in the first pass and bound in each
                        // second-pass overload.
                        _angleExpression = cb.AddObjectNullable(_angleExpression);
                        break;
                }
            }
            public override void PostDefineSerializationData(SerializationCallback cb, IExpressionDependencyContext parent)
            {
                base.PostDefineSerializationData(cb, parent);
                cb.HandleVersion(1);
                switch (cb.SerializationVersion)
                {
                    case 1:
                        // Binds the expression to the loaded context. The owner overload below
                        // does the same for the owning construction.
                        _angleExpression.PostDefineSerializationData(cb, parent);
                        break;
                }
            }
            
            public override void PostDefineSerializationData(SerializationCallback cb, IMacroConstruction parent)
            {
                base.PostDefineSerializationData(cb, parent);
                cb.HandleVersion(1);
                switch (cb.SerializationVersion)
                {
                    case 1:
                        _angleExpression.PostDefineSerializationData(cb, parent);
                        break;
                }
            }
            
            /// <summary>
            /// Returns the expression's value unchanged, with no unit conversion.
            /// </summary>
            public override double GetAngle(Station station, IConstructionVariableContext variableContext)
            {
                return _angleExpression.Evaluate(station, variableContext);
            }

            public override IEnumerable<Expression> GetLocalExpressions()
            {
                yield return _angleExpression;
            }
            public override string ToString()
            {
                return "Expression";
            }
        }
        
        /// <summary>
        /// Angle reference that takes the direction of a reference line at the station and adds an
        /// offset expression, with the sum in degrees.
        /// </summary>
        public sealed class LineAngleRef : Base
        {
            private Expression _angleOffsetExpression;

            private LineAngleRef()
            {
            }
            
            /// <summary>
            /// owner defaults to null, and the Expression receives it as given.
            /// </summary>
            public LineAngleRef(ILineConstruction refLine, string offsetExpressionString, IExpressionDependencyContext dependencyContext, IMacroConstruction? owner = null)
                : base(dependencyContext, owner!)
            {
                RefLine = refLine;
                _angleOffsetExpression = new Expression(offsetExpressionString, dependencyContext, owner);
            }

            [DisplayName("Offset°")]
            public string AngleOffsetExpressionString
            {
                get => _angleOffsetExpression.String;
                set => _angleOffsetExpression.String = value;
            }
            /// <summary>
            /// RefLine is stored as a reference, and after loading it is resolved by GUID in the
            /// context pass.
            /// </summary>
            [DisplayName("Referenz")]
            public ILineConstruction RefLine { get; set; }
            
            /// <summary>
            /// Only the offset expression is carried here. RefLine needs parent.Macro and is
            /// handled in the context pass.
            /// </summary>
            public override void DefineSerializationData(SerializationCallback cb)
            {
                base.DefineSerializationData(cb);
                cb.HandleVersion(1);
                switch (cb.SerializationVersion)
                {
                    case 1:
                        _angleOffsetExpression = cb.AddObjectNullable(_angleOffsetExpression);
                        break;
                }
            }
            public override void PostDefineSerializationData(SerializationCallback cb, IExpressionDependencyContext parent)
            {
                base.PostDefineSerializationData(cb, parent);
                cb.HandleVersion(1);
                switch (cb.SerializationVersion)
                {
                    case 1:
                        // The line GUID precedes the expression's second-pass data, so this order
                        // must hold for both reading and writing.
                        var refLineGuid = cb.AddGUID(RefLine?.Guid ?? Guid.Empty);
                        _angleOffsetExpression.PostDefineSerializationData(cb, parent);
                        if (cb.IsReadMode())
                        {
                            // Resolved after the expression is bound. The line needs to exist in
                            // the macro's Lines at this point.
                            RefLine = parent.Macro.Lines[refLineGuid];
                        }
                        break;
                }
            }
            
            public override void PostDefineSerializationData(SerializationCallback cb, IMacroConstruction parent)
            {
                base.PostDefineSerializationData(cb, parent);
                cb.HandleVersion(1);
                switch (cb.SerializationVersion)
                {
                    case 1:
                        _angleOffsetExpression.PostDefineSerializationData(cb, parent);
                        break;
                }
            }

            /// <summary>
            /// The copy shares the same RefLine and rebuilds the offset expression from its text.
            /// </summary>
            public override IAngleRef Copy(IExpressionDependencyContext dependencyContext, IMacroConstruction owner)
            {
                return new LineAngleRef(RefLine, AngleOffsetExpressionString, dependencyContext, owner);
            }
            
            public override IEnumerable<Expression> GetLocalExpressions()
            {
                yield return _angleOffsetExpression;
            }
            
            /// <summary>
            /// Computes the reference line for this station and adds the offset. Example: a line
            /// pointing along the X axis gives 0°, so an offset expression evaluating to 15 returns
            /// 15.
            /// </summary>
            public override double GetAngle(Station station, IConstructionVariableContext variableContext)
            {
                Line refLine = RefLine.GetLine(station, variableContext);
                double offsetAngle = _angleOffsetExpression.Evaluate(station, variableContext);
                // The direction is flattened to 2D and measured as a signed angle from the X axis
                // in radians. It is then converted to degrees so it can be added to the offset.
                double refLineAngle = Angle.FromRAD(Vector3d.XAxis.SignedAngleUp(refLine.DirectionVector.As2D())).DEG;
                return refLineAngle + offsetAngle;
            }

            public override string ToString()  => "Linie"; 
        }
    }
}
