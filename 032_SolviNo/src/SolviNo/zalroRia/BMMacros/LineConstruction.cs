/*
 * Defines line constructions that a macro evaluates for each station: a line through two point
 * identities, and a line through one point at an angle given by an expression, optionally measured
 * against another line construction. Base holds the name, guid, owning macro and the DoubleSided
 * and Inverted flags. It builds renaming, dependency collection, guid reset and drawing on the
 * subclasses' GetLine and GetLocalExpressions. Serialization takes two passes:
 * DefineSerializationData stores plain fields, then PostDefineSerializationData with the parent
 * macro restores the macro link and resolves point references by guid. The point and
 * reference-line setters check every station of the macro and throw before a change that would
 * make a construction depend on itself.
 */
using System;
using global::lorlaZa;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using fennoNor.Extensions.Generic;
using caldero;
using valtenia.VectorGeometry;
using fennoNor.garvotor_customComparer;
using System.Collections.Generic;
using System.Linq;
using fennoNor.garvotor_common;

using static A.cd10fb48a1c5f7c531fc7542c542d8740;

namespace solvino.zalroRia.BMMacros
{
    public sealed partial class BmMacro
    {
        /// <summary>
        /// Texts of the construction messages. The translated texts are not part of the project,
        /// so every text is empty.
        /// </summary>
        private static class R
        {
            public static string Empty => string.Empty;
            public static string argNull => string.Empty;
            public static string notFound => string.Empty;
            public static string invOp0 => string.Empty;
            public static string invOp1 => string.Empty;
            public static string _1 => string.Empty;
        }

        public static partial class LineConstruction
        { 
            /// <summary>
            /// Names of the fields whose change redraws a construction line.
            /// </summary>
            private static class FN
            {
                /// <summary>
                /// nameof keeps these strings in step with property renames; ShouldRedraw compares
                /// incoming field names against them.
                /// </summary>
                public const string DOUBLE_SIDED = nameof(Base.DoubleSided);
                public const string INVERTED = nameof(Base.Inverted);
                public const string POINT1 = nameof(LineByPoints.Point1);
                public const string POINT2 = nameof(LineByPoints.Point2);
                public const string ANGLE = nameof(LineAngle.AngleDegExpressionString);
                public const string REF_LINE = nameof(LineAngle.RefLine);
                public const string POINT = nameof(LineAngle.Point);
            }

            public abstract class Base : ILineConstruction
            {
                /// <summary>
                /// Leaves Macro null and both flags false until the serialization passes fill them
                /// in; unlike the public constructor, DoubleSided is not set to true here.
                /// </summary>
                protected Base() { }

                public Base(string name, BmMacro macro, Guid guid)
                {
                    Name = name;
                    // Name may be null, and ToString falls back to R.Empty for it; only a null
                    // macro is rejected.
                    Macro = macro ?? throw new ArgumentNullException(R.argNull);
                    Guid = guid;
                    DoubleSided = true;
                    Inverted = false;
                }

                [DisplayName("Name"), Editable(true), ReadOnly(false), Browsable(true)]
                public string Name { get; set; }
                [Editable(true), ReadOnly(false), Browsable(true), DisplayName("Doppelseitig")]
                public bool DoubleSided { get; set; }
                [ReadOnly(false), Browsable(true), DisplayName("Invertiert"), Editable(true)]
                public bool Inverted { get; set; }

                [Browsable(false)]
                public Guid Guid { get; private set; }
                [Browsable(false)]
                public BmMacro Macro { get; private set; }

                public abstract Line GetLine(Station args, IConstructionVariableContext variableContext);
                public abstract IEnumerable<PointIdentity> GetLocalIdentities();

                /// <summary>
                /// The base class reacts only to the two flags; subclasses add their own geometry
                /// fields.
                /// </summary>
                public virtual bool ShouldRedraw(string fieldName)
                {
                    return fieldName == FN.DOUBLE_SIDED || fieldName == FN.INVERTED;
                }

                public override string ToString()
                {
                    return Name ?? R.Empty;
                }

                /// <summary>
                /// Only local expressions are visited, so for LineByPoints, which has none, both
                /// renaming methods do nothing.
                /// </summary>
                public virtual void RenameExpressionVariable(string oldName, string newName)
                {
                    foreach (var expression in GetLocalExpressions())
                        expression.RenameVariable(oldName, newName);
                }

                public void RenamePointVariables(string oldName, string newName)
                {
                    foreach (var expression in GetLocalExpressions())
                        expression.RenamePointVariables(oldName, newName);
                }

                /// <summary>
                /// Returns nothing for a construction the cache already holds. This method does not
                /// add the construction itself to the cache; only its expressions are added. The
                /// set uses reference equality, so distinct objects that compare equal are both
                /// kept.
                /// </summary>
                public virtual IEnumerable<object> GetDependencies(IDependencyCache cache)
                {
                    if (cache.HasCached(this))
                        return Array.Empty<object>();

                    var set = new HashSet<object>(ReferenceEquality<object>.Default);

                    foreach (var exp in GetLocalExpressions())
                    {
                        if (!cache.HasCached(exp))
                        {
                            // An expression whose dependencies cannot be resolved stops the whole
                            // collection with an exception; the first out value is not used.
                            if (!exp.TryGetDependencies(out _, out var constructionDeps, out var pointDeps))
                                throw new InvalidOperationException(R.notFound);

                            set.UnionWith(constructionDeps);
                            set.UnionWith(pointDeps);
                            cache.AddCached(exp);
                        }
                    }

                    return set;
                }

                public abstract IEnumerable<Expression> GetLocalExpressions();

                public virtual void DefineSerializationData(SerializationCallback cb)
                {
                    // The order of the Add calls is the stored layout; each call returns the value
                    // that is assigned back when reading.
                    cb.HandleVersion(1);
                    if (cb.SerializationVersion == 1)
                    {
                        Name = cb.AddString(Name);
                        Guid = cb.AddGUID(Guid);
                        DoubleSided = cb.AddBool(DoubleSided);
                        Inverted = cb.AddBool(Inverted);
                    }
                }

                /// <summary>
                /// Runs after DefineSerializationData; only in read mode does it set Macro, which
                /// the setters and GetDependencies of subclasses use.
                /// </summary>
                public virtual void PostDefineSerializationData(SerializationCallback cb, BmMacro parent)
                {
                    cb.HandleVersion(1);
                    if (cb.SerializationVersion == 1)
                    {
                        if (cb.IsReadMode())
                            Macro = parent;
                    }
                }

                public void Draw(localDisplayList displayList, Station station, StationedDrawableOptions options, IConstructionVariableContext variables)
                {
                    // Nothing is drawn when lines are switched off or GetLine returns null, for
                    // example LineByPoints with coinciding points.
                    if (!options.DrawLines)
                        return;

                    var line = GetLine(station, variables);

                    if (line == null)
                        return;

                    // Colour, fill mode and dotted line style are set before the segment is added.
                    displayList.AddAdaptiveModesOn();
                    displayList.AddBorderFillModes(true, false);
                    displayList.AddColorDef(System.Drawing.Color.Blue);
                    displayList.AddLineStyle(new ObreDex.GARVOTORStyleLine() { Linienstrich = System.Drawing.Drawing2D.DashStyle.Dot, Linienbreite = 2 });

                    // Highlight mode stays open until the connected object is set and is closed at
                    // the end under the same condition.
                    if (options.Highlight)
                        displayList.StartHighlightMode();

                    var point = line.Point;
                    // The direction is normalised and then scaled, so the drawn length is
                    // independent of the line's own vector length. Example: with LineLength 10, a
                    // double-sided line runs from point - 10·d to point + 10·d, 20 long in total;
                    // a single-sided line runs 10 from the point.
                    var dir = line.DirectionVector.Normalize() * options.LineLength;

                    if (DoubleSided)
                        displayList.AddLine2D(point - dir, point + dir, 4 * options.ThicknessScale);
                    else
                        displayList.AddLine2D(point, point + dir, 4 * options.ThicknessScale);

                    if (options.SetConnectedObject)
                        displayList.SetConnectedObject(this);

                    if (options.Highlight)
                        displayList.StopHighlightMode();
                }

                /// <summary>
                /// Gives this construction and each local expression a fresh guid; referenced point
                /// identities keep theirs.
                /// </summary>
                void IMacroComponentId.ResetGuids()
                {
                    Guid = Guid.NewGuid();

                    foreach (var expression in GetLocalExpressions())
                        ((IMacroComponentId)expression).ResetGuids();
                }
            }

            public sealed class LineByPoints : Base
            {
                /// <summary>
                /// Property-grid category shared by both point properties.
                /// </summary>
                private const string CAT_NAME = "Geradenkonstruktion durch 2 Punkte";
                private PointIdentity _point1;
                private PointIdentity _point2;

                private LineByPoints() { }

                public LineByPoints(string name, BmMacro macro, PointIdentity p1, PointIdentity p2) : base(name, macro, System.Guid.NewGuid())
                {
                    _point1 = p1;
                    _point2 = p2;
                }

                [DisplayName("Punkt 1"), Category(CAT_NAME), Editable(true), ReadOnly(false)]
                public PointIdentity Point1
                {
                    get => _point1;
                    set
                    {
                        // Assigning the current point returns before the station search.
                        if (value.Equals(_point1))
                            return;

                        // Finds a station whose point construction for the new point already
                        // depends on this line; taking that point as an input would make the line
                        // depend on itself, so the setter throws and names that station, and the
                        // field keeps its old value.
                        var occu = Macro.Stations.Values.FirstOrDefault(s => s.GetPointConstruction(value).HasDependency(this));

                        if(occu != null)
                            throw new InvalidOperationException(R.invOp0 + occu.Name + R.invOp1);

                        _point1 = value;
                    }
                }
                [DisplayName("Punkt 2"), Category(CAT_NAME), Editable(true), ReadOnly(false)]
                public PointIdentity Point2
                {
                    get => _point2;
                    set
                    {
                        // Runs the same station check as Point1 before assigning.
                        var occu = Macro.Stations.Values.FirstOrDefault(s => s.GetPointConstruction(value).HasDependency(this)); 

                        if (occu != null)
                            throw new InvalidOperationException(R.invOp0 + occu.Name + R.invOp1);
 
                        _point2 = value;
                    }
                }

                public override Line GetLine(Station station, IConstructionVariableContext variableContext)
                {
                    // Both points are resolved at the given station, so the same construction can
                    // give a different line at each station.
                    var p1 = station.GetPoint(Point1, variableContext);
                    var p2 = station.GetPoint(Point2, variableContext);

                    // Exactly equal points give no direction, so null is returned; Inverted passes
                    // the points in swapped order.
                    return valtenia.VectorGeometry.Point.ExactPointEquality.Equals(p1, p2) ? null 
                        : Inverted ? new Line(p2, p1) : new Line(p1, p2);
                }

                public override bool ShouldRedraw(string fieldName)
                {
                    return base.ShouldRedraw(fieldName) ||
                        fieldName == FN.POINT1 ||
                        fieldName == FN.POINT2;
                }

                /// <summary>
                /// The cache check is repeated here because otherwise both points would still be
                /// appended for a construction that is already cached. The base call adds nothing,
                /// since there are no expressions. Each point is followed by its transitive
                /// dependencies from the macro.
                /// </summary>
                public override IEnumerable<object> GetDependencies(IDependencyCache cache)
                {
                    if (cache.HasCached(this))
                        return Array.Empty<object>();

                    return base.GetDependencies(cache)
                        .Append(Point1).Concat(Macro.GetAllDependencies(Point1, cache))
                        .Append(Point2).Concat(Macro.GetAllDependencies(Point2, cache));
                }

                /// <summary>
                /// Only a version marker is written here; the points are stored in the second pass,
                /// because reading them back needs the parent's PointIdentities.
                /// </summary>
                public override void DefineSerializationData(SerializationCallback cb)
                {
                    base.DefineSerializationData(cb);
                    cb.HandleVersion(1);
                }

                public override void PostDefineSerializationData(SerializationCallback cb, BmMacro parent)
                {
                    base.PostDefineSerializationData(cb, parent);
                    cb.HandleVersion(1);
                    if(cb.SerializationVersion == 1)
                    {
                        // When writing, these calls store the guids of the current points; when
                        // reading, they return the stored guids.
                        var p1 = cb.AddGUID(Point1?.Guid ?? Guid.Empty);
                        var p2 = cb.AddGUID(Point2?.Guid ?? Guid.Empty);

                        if (cb.IsReadMode())
                        {
                            // Assigns the fields directly, which bypasses the setters' station
                            // checks; those checks need Macro and stations that may not be ready
                            // during loading.
                            _point1 = parent.PointIdentities[p1];
                            _point2 = parent.PointIdentities[p2];
                        }
                    }
                }

                public override IEnumerable<PointIdentity> GetLocalIdentities()
                {
                    yield return Point1;
                    yield return Point2;
                }

                public override IEnumerable<Expression> GetLocalExpressions()
                {
                    yield break;
                }
            }

            public sealed partial class LineAngle : Base
            {
                private PointIdentity _point;
                private ILineConstruction _line;
                private Expression _angleDegExpression;

                /// <summary>
                /// Leaves the point, the reference line and the angle expression null until they
                /// are assigned.
                /// </summary>
                private LineAngle() { }

                public LineAngle(string name, BmMacro macro, PointIdentity source,
                    string angleRadExpressionString, ILineConstruction relativeLine = null) :
                    base(name, macro, Guid.NewGuid())
                {
                    _point = source;
                    // Binds the expression to the owning macro through the two-argument Expression
                    // constructor.
                    _angleDegExpression = new Expression(angleRadExpressionString, Macro);
                    _line = relativeLine;
                }

                [DisplayName("Winkel"), ExpressionString, Editable(true), ReadOnly(false)]
                public string AngleDegExpressionString
                {
                    get => _angleDegExpression.String;
                    set => _angleDegExpression.String = value;
                }
                public PointIdentity Point
                {
                    get => _point;
                    set
                    {
                        if (value.Equals(_point))
                            return;

                        // Each station may reject the new point by throwing; the field changes
                        // only after all stations have passed.
                        Macro.Stations.Values.ForEach(s => s.ThrowOnDependency(value, this));
                        _point = value;
                    }
                }

                public ILineConstruction RefLine
                {
                    get => _line;
                    set
                    {
                        // Clearing the reference line needs no dependency check and always
                        // succeeds.
                        if(value == null)
                        {
                            _line = null;
                            return;
                        }

                        if (value.Equals(_line))
                            return;

                        // Same station check as for Point, which prevents this line from taking a
                        // reference that depends on it.
                        Macro.Stations.Values.ForEach(s => s.ThrowOnDependency(value, this));
                        _line = value;
                    }
                }

                public override Line GetLine(Station station, IConstructionVariableContext variableContext)
                {
                    // The point and the expression are evaluated before the reference line, for
                    // every call.
                    var pos = station.GetPoint(_point, variableContext);
                    // The expression gives degrees, and it is converted to radians here.
                    var angle = Angle.FromDEG(_angleDegExpression.Evaluate(station, variableContext)).RAD;

                    if(_line != null)
                    {
                        var refLine = _line.GetLine(station, variableContext);
                        if (refLine == null)
                            return null;
                        // The reference direction's signed angle against the X axis, taken about
                        // the Z axis, is subtracted in radians from the expression angle.
                        angle -= refLine.DirectionVector.SignedAngleNormal(Vector3d.XAxis, Vector3d.ZAxis);
                    }

                    // Example: with no reference line and an expression of 90, the direction is
                    // the X axis rotated a quarter turn about Up; Inverted then reverses it.
                    var dir = Vector3d.XAxis.RotateAroundNormal(angle, Vector3d.Up);

                    if (Inverted)
                        dir = -dir;

                    // Null is returned only when the reference line cannot be determined.
                    return new Line(pos, dir);
                }

                /// <summary>
                /// The angle is the only expression, so renaming, dependency collection and guid
                /// reset in Base affect just this one.
                /// </summary>
                public override IEnumerable<Expression> GetLocalExpressions()
                {
                    yield return _angleDegExpression;
                }

                public override IEnumerable<PointIdentity> GetLocalIdentities()
                {
                    yield return _point;
                }

                /// <summary>
                /// Changes to the angle text, the reference line or the point all change the
                /// geometry, so each of them triggers a redraw.
                /// </summary>
                public override bool ShouldRedraw(string fieldName)
                {
                    return base.ShouldRedraw(fieldName) ||
                        fieldName == FN.ANGLE ||
                        fieldName == FN.REF_LINE ||
                        fieldName == FN.POINT;
                }
            }
        }
    }
}
