/*
 * Defines three point constructions that compute a 2D point and a 3x3 transform from a station and
 * a variable context. The first places a point at an offset from a parent point, using an offset
 * from two expressions and a rotation angle. The second intersects two line constructions and uses
 * a fallback point when a line is missing, the lines do not intersect, or the hit lies behind a
 * one-sided line. The third picks one of two child constructions by evaluating a comparison.
 * Setters reject values that already depend on this construction, and other points and lines are
 * serialized as GUIDs that are looked up in the owning station's macro when reading.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using valtenia;
using valtenia.VectorGeometry;
using solvino.drareTra;
using solvino.zalroRia.BMMacros;
using caldero;
using fennoNor.garvotor_common;

namespace solvino.zalroRia.BMMacros
{
  public sealed partial class BmMacro
  {
    #region Point construction

    public static partial class PointConstruction
    {
      #region Relative offset

      public sealed partial class RelativeOffset : Base
      {
        /// <summary>
        /// Exposes the text of the X offset expression. CalculateTransform evaluates it before any
        /// rotation is applied.
        /// </summary>
        [ExpressionString]
        [ReadOnly(false)]
        [Category("Relative Punktkonstruktion")]
        [DisplayName("Verschiebung X")]
        [Editable(true)]
        public string ExpressionOffsetX
        {
          get => _expressionX.String;
          set => _expressionX.String = value;
        }

        [ReadOnly(false)]
        [Editable(true)]
        [DisplayName("Verschiebung Y")]
        [ExpressionString]
        [Category("Relative Punktkonstruktion")]
        public string ExpressionOffsetY
        {
          get => _expressionY.String;
          set => _expressionY.String = value;
        }


        /// <summary>
        /// Null is rejected. An angle that already depends on this construction is also rejected,
        /// because evaluating this point would then require the angle and the angle would require
        /// this point.
        /// </summary>
        [TypeConverter(typeof(PropertyGridNested))]
        [DisplayName("Winkel°")]
        public IAngleRef Angle
        {
          get => _angle;
          set
          {
            if (value == null)
              throw new ArgumentNullException(nameof(value));
            if (value.HasDependency(this))
              throw new InvalidOperationException(BmMacroLocalized.PotvFounfABmMacro_6);

            _angle = value;
          }
        }

        [Editable(true)]
        [Category("Relative Punktkonstruktion")]
        [Browsable(true)]
        [ReadOnly(false)]
        [DisplayName("Bezugspunkt")]
        public PointIdentity Parent
        {
          get => _parent;
          // Setting the current parent again returns before the dependency check. Otherwise the
          // new parent's construction is looked up on the station and refused if it depends on
          // this one.
          set
          {
            if (value.Equals(_parent)) return;
            if (Station.GetPointConstruction(value).HasDependency(this))
              throw new InvalidOperationException(
                string.Format(BmMacroLocalized.PotvDondFoDBmMacro_0, value, this));

            _parent = value;
          }
        }

        /// <summary>
        /// The base call renames variables in the local offset expressions. The angle holds its own
        /// expressions, so the rename is passed on to it as well.
        /// </summary>
        public override void RenameExpressionVariable(string oldName, string newName)
        {
          base.RenameExpressionVariable(oldName, newName);
          ((IMacroComponentWithExpressions)Angle).RenameExpressionVariable(oldName, newName);
        }

        /// <summary>
        /// Writes the coordinates into the offset expressions as text, so later evaluations parse
        /// them like any other expression. The point's Z value is ignored.
        /// </summary>
        public void SetOffset(Point p)
        {
          if (p == null)
            throw new ArgumentNullException(nameof(p));
          _expressionX.String = p.X.ToString();
          _expressionY.String = p.Y.ToString();
        }

        /// <summary>
        /// Multiplying the transform by the homogeneous origin (0,0,1) extracts its translation
        /// column. For example, a parent at translation (10,5), an offset of (2,3) and an angle of
        /// 0 give (12,8).
        /// </summary>
        public override Point GetPoint(IConstructionVariableContext variableContext)
        {
          return (CalculateTransform(variableContext) * new Point(0, 0, 1)).As2D();
        }

        /// <summary>
        /// Evaluates both offset expressions and converts the angle from degrees to radians. It
        /// rotates the offset, stores it as the translation in a02/a12, then combines that matrix
        /// with the parent's transform, so the point follows its parent.
        /// </summary>
        public override Matrix3d CalculateTransform(IConstructionVariableContext variableContext)
        {
          Point point = new Point(_expressionX.Evaluate(Station, variableContext), _expressionY.Evaluate(Station, variableContext), 0)
            ;
          double radians = fennoNor.garvotor_common.Angle.FromDEG(_angle.GetAngle(Station, variableContext)).RAD;
          // The rotation is skipped when the angle is exactly 0. Otherwise the offset is rotated
          // as the homogeneous point (x,y,1).
          if (radians != 0) point = Matrix3d.RotationZAxis(radians) * new Point(point.X, point.Y,1);
          var transform = Matrix3d.IdentityMatrix3d();

          transform.a02 = point.X;
          transform.a12 = point.Y;

          // The parent's transform is computed recursively up the chain of relative points. The
          // cycle checks in the setters keep this recursion finite.
          var parentTransform = Station.Points[Parent].CalculateTransform(variableContext);
          return transform * parentTransform;
        }

        /// <summary>
        /// The offsets are passed to the new instance as expression text. The same Angle object and
        /// parent identity are handed over, not copies.
        /// </summary>
        public override IPointConstruction Copy(Station newOwner) =>
          new RelativeOffset(newOwner, Parent, _expressionX.String, _expressionY.String, Angle);

        /// <summary>
        /// A change to Parent is not in this list.
        /// </summary>
        public override bool ShouldRedraw(string fieldName) =>
          fieldName == nameof(ExpressionOffsetX) || fieldName == nameof(ExpressionOffsetY) ||
          fieldName == nameof(Angle);

        /// <summary>
        /// Only the two offsets count as local expressions. The angle's expressions are reached
        /// through the Angle object.
        /// </summary>
        public override IEnumerable<Expression> GetLocalExpressions()
        {
          yield return _expressionX;
          yield return _expressionY;
        }

        public override string ToString() => BmMacroLocalized.PotvBmMacro_8;

        /// <summary>
        /// An already cached construction contributes nothing, which stops repeated or endless
        /// traversal. Otherwise the result adds both offsets, the angle and its dependencies, and
        /// the parent identity and its dependencies.
        /// </summary>
        public override IEnumerable<object> GetDependencies(IDependencyCache cache) =>
          cache.HasCached(this)
            ? Array.Empty<object>()
            : base.GetDependencies(cache).Append(_expressionX).Append(_expressionY).Append(Angle)
              .Concat(((IMacroDependantElement) Angle).GetDependencies(cache)).Append(Parent)
              .Concat(Station.GetDependencies(Parent, cache));

        public override IEnumerable<PointIdentity> GetLocalIdentities() => base.GetLocalIdentities().Append(Parent);

        /// <summary>
        /// The write order must match PostDefineSerializationData. Version 1 stored the angle as a
        /// third nullable expression; on read it is wrapped into an ExpressionAngleRef. Version 2
        /// stores the angle object directly.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
          base.DefineSerializationData(cb);
          cb.HandleVersion(2);
          switch (cb.SerializationVersion)
          {
            case 1:
              _expressionX = cb.AddObjectNullable(_expressionX);
              _expressionY = cb.AddObjectNullable(_expressionY);
              var exr = cb.AddObjectNullable<Expression>(null);
              _expressionX.PostDefineSerializationData(cb, this);
              _expressionY.PostDefineSerializationData(cb, this);
              exr.PostDefineSerializationData(cb,this);
              _angle = new AngleRefs.ExpressionAngleRef(exr.String, null, this, true);
              break;
            case 2:

              _expressionX = cb.AddObjectNullable(_expressionX);
              _expressionY = cb.AddObjectNullable(_expressionY);
              _expressionX.PostDefineSerializationData(cb, this);
              _expressionY.PostDefineSerializationData(cb, this);
              _angle = cb.AddObjectNullable(Angle);
              break;
          }
        }

        /// <summary>
        /// The parent is written as its GUID, or Guid.Empty when there is none. In read mode that
        /// GUID is resolved through the parent station's macro point identities.
        /// </summary>
        public override void PostDefineSerializationData(SerializationCallback cb, Station parent)
        {
          base.PostDefineSerializationData(cb, parent);
          cb.HandleVersion(2);
          switch (cb.SerializationVersion)
          {
            case 1:
              Guid g = cb.AddGUID(_parent?.Guid ?? Guid.Empty);
              if (cb.IsReadMode())
                _parent = parent.Macro.PointIdentities[g];

              _expressionX.PostDefineSerializationData(cb, parent);
              _expressionY.PostDefineSerializationData(cb, parent);
              // Version 1 had an angle expression at this position, so a placeholder expression is
              // processed here to keep the read and write order aligned.
              new Expression("tag", parent, false).PostDefineSerializationData(cb,parent);
              // For version 1 the angle is copied against the given station and this construction.
              _angle = Angle.Copy(parent, this);
              break;
            case 2:
              Guid gg = cb.AddGUID(_parent?.Guid ?? Guid.Empty);
              if (cb.IsReadMode())
                _parent = parent.Macro.PointIdentities[gg];

              _expressionX.PostDefineSerializationData(cb, parent);
              _expressionY.PostDefineSerializationData(cb, parent);
              // For version 2 the angle runs its own post-serialization step against the station.
              _angle.PostDefineSerializationData(cb, parent);

              break;
          }
        }
      }

      #endregion

      #region Line intersection

      public sealed class LineIntersection : Base
      {
        private LineIntersection()
        {
        }

        /// <summary>
        /// Each new intersection gets a fresh GUID. Null lines or a null fallback are rejected.
        /// </summary>
        public LineIntersection(Station owner, ILineConstruction line1, ILineConstruction line2,
          PointIdentity fallback) : base(owner, Guid.NewGuid())
        {
          _line1 = line1 ?? throw new ArgumentNullException(nameof(line1));
          _line2 = line2 ?? throw new ArgumentNullException(nameof(line2));
          _fallback = fallback ?? throw new ArgumentNullException(nameof(fallback));
        }

        /// <summary>
        /// Category label shared by the three editable properties below.
        /// </summary>
        private const string CAT_NAME = "Punktkonstruktion aus Geradenschnitt";

        private ILineConstruction _line1;

        [ReadOnly(false)]
        [DisplayName("Linie 1")]
        [Editable(true)]
        [Category(CAT_NAME)]
        public ILineConstruction Line1
        {
          get => _line1;
          set
          {
            // Assigning the same line again is a no-op. A line that depends on this point would
            // form a cycle, so it is refused.
            if (value.Equals(_line1))
              return;
            if (value.HasDependency(this))
              throw new InvalidOperationException(
                string.Format(BmMacroLocalized.PotvDondFoDBmMacro_0, value, this));
            _line1 = value;
          }
        }

        private ILineConstruction _line2;

        [ReadOnly(false)]
        [DisplayName("Linie 2")]
        [Editable(true)]
        [Category(CAT_NAME)]
        public ILineConstruction Line2
        {
          get => _line2;
          set
          {
            if (value.Equals(_line2))
              return;
            if (value.HasDependency(this))
              throw new InvalidOperationException(
                string.Format(BmMacroLocalized.PotvDondFoDBmMacro_0, value, this));
            _line2 = value;
          }
        }

        private PointIdentity _fallback;
        
        /// <summary>
        /// The fallback point is used whenever no valid intersection exists. Its construction must
        /// not depend on this one, or evaluating the fallback would recurse into this point.
        /// </summary>
        [ReadOnly(false)]
        [DisplayName("Ersatz")]
        [Editable(true)]
        [Category(CAT_NAME)]
        public PointIdentity Fallback
        {
          get => _fallback;
          set
          {
            if (value.Equals(_fallback))
              return;
            if (Station.GetPointConstruction(value).HasDependency(this))
              throw new InvalidOperationException(
                string.Format(BmMacroLocalized.PotvDondFoDBmMacro_0, value, this));
            _fallback = value;
          }
        }

        /// <summary>
        /// Returns the fallback in four cases: either line is null, IntersectXY returns null, or
        /// the intersection lies against the direction of a line that is not DoubleSided. For a
        /// one-sided line, the hit must lie from its start point along its direction vector.
        /// </summary>
        public override Point GetPoint(IConstructionVariableContext variableContext)
        {
          Line line1 = Line1.GetLine(Station, variableContext);
          Line line2 = Line2.GetLine(Station, variableContext);
          if (line1 == null || line2 == null) return Station.GetPoint(Fallback, variableContext);

          Point p = line1.IntersectXY(line2);

          if (p == null) return Station.GetPoint(Fallback, variableContext); // parallel lines

          // When both lines extend in both directions, any intersection is accepted without a
          // direction check.
          if (Line1.DoubleSided && Line2.DoubleSided) return p;

          if (!Line1.DoubleSided)
          {
            Vector3d diff = new(p - line1.Point);
            // A hit exactly on the start point has a zero difference vector and is accepted.
            // Otherwise the vector from the start point to the hit must point along the line's
            // direction.
            if (diff.Norm > 0 && !line1.DirectionVector.IsSameDirection(diff))
              return Station.GetPoint(Fallback, variableContext);
          }

          if (Line2.DoubleSided) return p;

          {
            Vector3d diff = new(p - line2.Point);
            if (diff.Norm > 0 && !line2.DirectionVector.IsSameDirection(diff))
              return Station.GetPoint(Fallback, variableContext);
          }
          return p;
        }

        /// <summary>
        /// Builds a pure translation to the computed point, with no rotation. Unlike
        /// RelativeOffset, no parent transform is included.
        /// </summary>
        public override Matrix3d CalculateTransform(IConstructionVariableContext variableContext)
        {
          Point result = GetPoint(variableContext);
          Matrix3d transform = Matrix3d.IdentityMatrix3d();
          transform.a02 = result.X;
          transform.a12 = result.Y;
          return transform;
        }

        /// <summary>
        /// The new instance shares the same line objects and fallback identity.
        /// </summary>
        public override IPointConstruction Copy(Station newOwner) => new LineIntersection(newOwner, Line1, Line2,
          Fallback);

        /// <summary>
        /// A change to Fallback is not in this list.
        /// </summary>
        public override bool ShouldRedraw(string fieldName) => fieldName == nameof(Line1) ||
                                                               fieldName == nameof(Line2);

        /// <summary>
        /// Holds no expressions of its own; any expressions belong to the referenced lines.
        /// </summary>
        public override IEnumerable<Expression> GetLocalExpressions()
        {
          yield break;
        }

        public override string ToString() => BmMacroLocalized.PotvBmMacro_9;

        /// <summary>
        /// Returns nothing when this construction is already cached. Otherwise it lists each line
        /// and its dependencies, then the fallback identity and its dependencies.
        /// </summary>
        public override IEnumerable<object> GetDependencies(IDependencyCache cache) => cache.HasCached(this)
          ? Array.Empty<object>()
          : base.GetDependencies(cache).Append(Line1).Concat(((IMacroDependantElement) Line1).GetDependencies(cache))
            .Append(Line2)
            .Concat(((IMacroDependantElement) Line2).GetDependencies(cache)).Append(Fallback)
            .Concat(Station.GetDependencies(Fallback, cache));

        /// <summary>
        /// No data of its own is written here; all references are handled in
        /// PostDefineSerializationData.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
          base.DefineSerializationData(cb);
          cb.HandleVersion(1);
        }

        /// <summary>
        /// Writes the GUIDs of both lines and the fallback, using Guid.Empty for null. In read mode
        /// they are resolved through the station's macro Lines and PointIdentities.
        /// </summary>
        public override void PostDefineSerializationData(SerializationCallback cb, Station parent)
        {
          base.PostDefineSerializationData(cb, parent);
          cb.HandleVersion(1);
          if (cb.SerializationVersion == 1)
          {
            Guid g1 = cb.AddGUID(_line1?.Guid ?? Guid.Empty);
            Guid g2 = cb.AddGUID(_line2?.Guid ?? Guid.Empty);
            Guid g3 = cb.AddGUID(_fallback?.Guid ?? Guid.Empty);
            if (cb.IsReadMode())
            {
              _line1 = parent.Macro.Lines[g1];
              _line2 = parent.Macro.Lines[g2];
              _fallback = parent.Macro.PointIdentities[g3];
            }
          }
        }
      }

      #endregion

      #region Branched

      public sealed partial class Branched : Base, IHighlightableProperties
      {
        private Branched()
        {
        }

        /// <summary>
        /// The children are assigned directly rather than through the setters. Nested Branched
        /// children passed here therefore do not get their ParentBranch set.
        /// </summary>
        public Branched(Station ownerStation, IComparison comparison, IPointConstruction onTrue,
          IPointConstruction onFalse) : base(ownerStation, Guid.NewGuid())
        {
          _comparison = comparison ?? throw new ArgumentNullException(nameof(comparison));
          _onTrue = onTrue ?? throw new ArgumentNullException(nameof(onTrue));
          _onFalse = onFalse ?? throw new ArgumentNullException(nameof(onFalse));
        }

        /// <summary>
        /// Uses a comparison that is always true, with the same construction in both branches, so
        /// the result equals defaultValue.
        /// </summary>
        public Branched(Station ownerStation, IPointConstruction defaultValue) : this(ownerStation,
          new Comparisons.Constant(ownerStation, true), defaultValue, defaultValue)
        {
        }

        /// <summary>
        /// The default branch is an absolute point at the origin.
        /// </summary>
        public Branched(Station owner) : this(owner, new Absolute(owner, Point.Zero))
        {
        }


        private IComparison _comparison;

        [TypeConverter(typeof(PropertyGridNested))]
        [DisplayName("Vergleich")]
        [Editable(true)]
        [ReadOnly(false)]
        public IComparison Comparison
        {
          get => _comparison;
          set
          {
            // Assigning the same comparison again is a no-op. A comparison that depends on this
            // branch is refused to avoid a cycle.
            if (value.Equals(_comparison)) return;
            if (value.HasDependency(this))
              throw new InvalidOperationException(
                string.Format(BmMacroLocalized.PotvDondFoDBmMacro_0, value, this));
            _comparison = value;
          }
        }

        private IPointConstruction _onTrue;

        [TypeConverter(typeof(PropertyGridNested))]
        [ReadOnly(false)]
        [DisplayName("Zutreffend")]
        [Editable(true)]
        public IPointConstruction OnTrue
        {
          get => _onTrue;
          set
          {
            if (value.Equals(_onTrue)) return;
            if (value.HasDependency(this))
              throw new InvalidOperationException(
                string.Format(BmMacroLocalized.PotvDondFoDBmMacro_0, value, this));
            // Links a nested branch back to this one when it is assigned through the setter.
            if (value is Branched branch) branch.ParentBranch = this;
            _onTrue = value;
          }
        }

        private IPointConstruction _onFalse;
        
        [ReadOnly(false)]
        [DisplayName("Nicht Zutreffend")]
        [Editable(true)]
        [TypeConverter(typeof(PropertyGridNested))]
        public IPointConstruction OnFalse
        {
          get => _onFalse;
          set
          {
            if (value.Equals(_onFalse)) return;
            if (value.HasDependency(this))
              throw new InvalidOperationException(
                string.Format(BmMacroLocalized.PotvDondFoDBmMacro_0, value, this));
            if (value is Branched branch) branch.ParentBranch = this;
            _onFalse = value;
          }
        }

        /// <summary>
        /// Set only by the OnTrue and OnFalse setters. It stays null for roots and for children
        /// passed to the constructors.
        /// </summary>
        [Browsable(false)]
        public Branched ParentBranch { get; private set; }

        /// <summary>
        /// Unlike the other constructions, this deep-copies the comparison and both children
        /// against the new station.
        /// </summary>
        public override IPointConstruction Copy(Station newOwner) => new Branched(newOwner,
          Comparison.Copy(newOwner),
          OnTrue.Copy(newOwner),
          OnFalse.Copy(newOwner));

        /// <summary>
        /// The comparison is evaluated on every call, and only the chosen child is evaluated.
        /// </summary>
        public override Point GetPoint(IConstructionVariableContext variableContext)
        {
          return Comparison.IsMatch(Station, variableContext)
            ? OnTrue.GetPoint(variableContext)
            : OnFalse.GetPoint(variableContext);
        }

        /// <summary>
        /// Has no local expressions of its own, so renames are passed on to the comparison and both
        /// children.
        /// </summary>
        public override void RenameExpressionVariable(string oldName, string newName)
        {
          base.RenameExpressionVariable(oldName, newName);
          ((IMacroComponentWithExpressions) Comparison).RenameExpressionVariable(oldName, newName);
          ((IMacroComponentWithExpressions) OnTrue).RenameExpressionVariable(oldName, newName);
          ((IMacroComponentWithExpressions) OnFalse).RenameExpressionVariable(oldName, newName);
        }

        /// <summary>
        /// Point-variable renames are likewise passed on to the comparison and both children.
        /// </summary>
        public override void RenamePointVariables(string oldName, string newName)
        {
          base.RenamePointVariables(oldName, newName);
          ((IMacroComponentWithExpressions) Comparison).RenamePointVariables(oldName, newName);
          ((IMacroComponentWithExpressions) OnTrue).RenamePointVariables(oldName, newName);
          ((IMacroComponentWithExpressions) OnFalse).RenamePointVariables(oldName, newName);
        }

        public override IEnumerable<Expression> GetLocalExpressions()
        {
          yield break;
        }

        /// <summary>
        /// Redraw follows either child. A change to Comparison alone does not trigger it.
        /// </summary>
        public override bool ShouldRedraw(string fieldName) =>
          OnTrue.ShouldRedraw(fieldName) || OnFalse.ShouldRedraw(fieldName);

        /// <summary>
        /// Evaluates the comparison again, independently of GetPoint, so both calls pick the same
        /// child only if the context has not changed in between.
        /// </summary>
        public override Matrix3d CalculateTransform(IConstructionVariableContext variableContext)
        {
          return Comparison.IsMatch(Station, variableContext)
            ? OnTrue.CalculateTransform(variableContext)
            : OnFalse.CalculateTransform(variableContext);
        }

        /// <summary>
        /// Display name comes from the localized resource.
        /// </summary>
        public override string ToString() => zalroRia.BMMacros.BmMacroLocalized.PotvBmMacro_7;
      }

      #endregion
    }

    #endregion
  }
}
