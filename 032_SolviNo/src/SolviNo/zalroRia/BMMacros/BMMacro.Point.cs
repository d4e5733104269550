/*
 * Defines four point constructions for a macro. Branched selects between two child constructions
 * through a comparison; Fanned places a point on an arc around a centre point; BetweenPoints
 * interpolates between two points and can shift the result sideways; CircumCenter stores three
 * points and a fallback. The classes share a pattern. Setters validate a new point reference with
 * Station.ThrowOnDependency before storing it. GetDependencies adds the directly referenced
 * objects and then their own dependencies. Serialization runs in two passes:
 * DefineSerializationData stores owned objects, and PostDefineSerializationData stores point
 * references as Guids and resolves them through the macro's _pointIdentities.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using valtenia.VectorGeometry;
using solvino.drareTra;
using caldero;
using fennoNor.Extensions.Generic;
using Color = System.Drawing.Color;

namespace solvino.zalroRia.BMMacros;

public sealed partial class BmMacro
{
	public static partial class PointConstruction
	{
		public sealed partial class Branched : PointConstruction.Base, IHighlightableProperties
		{
			/// <summary>
			/// Returns nothing once the cache already knows this branch. Otherwise it returns the
			/// base dependencies, then Comparison, OnTrue and OnFalse, each followed by its own
			/// dependencies. The children's GetDependencies calls run while the chain is built,
			/// even though Append and Concat are only enumerated later.
			/// </summary>
			public override IEnumerable<object> GetDependencies(IDependencyCache cache)
			{
				if (cache.HasCached(this))
					return Array.Empty<object>();

				var retVal = base.GetDependencies(cache)
					.Append(Comparison)
					.Concat(Comparison.GetDependencies(cache))
					.Append(OnTrue)
					.Concat(OnTrue.GetDependencies(cache))
					.Append(OnFalse)
					.Concat(OnFalse.GetDependencies(cache));
				return retVal;
			}

			public override void DefineSerializationData(SerializationCallback cb)
			{
				base.DefineSerializationData(cb);
				// Only version 1 is read or written here. For any other SerializationVersion the
				// three child fields keep their current values.
				cb.HandleVersion(1);
				if (cb.SerializationVersion == 1)
				{
					_comparison =
						cb.AddObjectNullable(_comparison);
					_onTrue =
						cb.AddObjectNullable(_onTrue);
					_onFalse =
						cb.AddObjectNullable(_onFalse);
				}
			}

			/// <summary>
			/// Runs after the first pass, so the children already exist when their own second pass
			/// is called. Only nested Branched children get ParentBranch set to this branch, which
			/// is the link IsActive walks upward.
			/// </summary>
			public override void PostDefineSerializationData(SerializationCallback cb, Station parent)
			{
				base.PostDefineSerializationData(cb, parent);
				cb.HandleVersion(1);
				if (cb.SerializationVersion == 1)
				{
					_comparison.PostDefineSerializationData(cb, parent);
					_onTrue.PostDefineSerializationData(cb, parent);
					_onFalse.PostDefineSerializationData(cb, parent);
					if (_onTrue is Branched branchedTrue)
						branchedTrue.ParentBranch = this;
					if (_onFalse is Branched branchedFalse)
						branchedFalse.ParentBranch = this;
				}
			}

			/// <summary>
			/// Only the two branch fields take a highlight colour; every other property is left
			/// unhighlighted.
			/// </summary>
			public bool ShouldHighlight(string fieldName, Station station, IConstructionVariableContext variableContext)
			{
				if (fieldName == nameof(OnTrue) || fieldName == nameof(OnFalse))
					return true;
				return false;
			}

			/// <summary>
			/// A branch is active when every ancestor is active and the parent's comparison result
			/// matches the side this branch sits on. For example, if the parent's comparison
			/// matches and this object is the parent's OnTrue, the check is true == true, so the
			/// branch is active. The same object under OnFalse would be inactive.
			/// </summary>
			public bool IsActive(Station station, IConstructionVariableContext context)
			{
				// I have no branching construction
				if (ParentBranch == null)
					return true;
				return ParentBranch.IsActive(station, context) && ParentBranch.Comparison.IsMatch(Station, context) == ParentBranch.OnTrue.Equals(this);
			}

			/// <summary>
			/// For an active branch, the field on the side the comparison selects turns green and
			/// the other turns red. With a matching comparison, OnTrue gives true != true, which is
			/// false, so it is LightGreen, while OnFalse gives true != false, so it is
			/// PaleVioletRed. An inactive branch shows both fields red.
			/// </summary>
			public Color GetHighlightColor(string fieldName, Station station, IConstructionVariableContext variableContext)
			{
				if (IsActive(station, variableContext))
					if (Comparison.IsMatch(Station, variableContext) != (fieldName == nameof(OnTrue)))
						return Color.PaleVioletRed;
					else
						return Color.LightGreen;
				return Color.PaleVioletRed;
			}
		}

		public sealed class Fanned : PointConstruction.Base
		{
			/// <summary>
			/// Point references that define the arc: the centre, the start direction and the end
			/// direction, all relative to the centre.
			/// </summary>
			private PointIdentity _radiusCenter;
			private PointIdentity _fanStart;
			private PointIdentity _fanEnd;

			/// <summary>
			/// Radius of the arc. The expression is evaluated for each variable context in
			/// CalculateTransform.
			/// </summary>
			private Expression _radiusExpression;

			private Fanned()
			{

			}

			/// <summary>
			/// Only the centre is checked for null; the fan points are stored as given. The new
			/// construction gets a fresh Guid.
			/// </summary>
			public Fanned(Station station, PointIdentity radiusCenter, PointIdentity fanPointStart, PointIdentity fanPointEnd, string radiusExpression, double angleBias) : base(station, Guid.NewGuid())
			{
				_radiusCenter = radiusCenter ?? throw new ArgumentNullException(nameof(radiusCenter));
				_fanStart = fanPointStart;
				_fanEnd = fanPointEnd;
				_radiusExpression = new Expression(radiusExpression, station, this);
				AngleBias = angleBias;
			}

			[System.ComponentModel.DataAnnotations.Editable(true), System.ComponentModel.ReadOnly(false)]
			[ExpressionString]
			[System.ComponentModel.DisplayName("Radius (Grad)")]
			public string RadiusExpression
			{
				get => _radiusExpression.String;
				set => _radiusExpression.String = value;
			}

			[System.ComponentModel.DisplayName("Zentrum")]
			[System.ComponentModel.ReadOnly(false), System.ComponentModel.DataAnnotations.Editable(true)]
			public PointIdentity RadiusCenter
			{
				get => _radiusCenter;
				set
				{
					// Assigning an equal value does nothing. Otherwise ThrowOnDependency runs
					// before the assignment, so a rejected value leaves the old reference in
					// place.
					if (value.Equals(_radiusCenter))
						return;
					Station.ThrowOnDependency(value, this);
					_radiusCenter = value;
				}
			}

			[System.ComponentModel.ReadOnly(false), System.ComponentModel.DataAnnotations.Editable(true)]
			[System.ComponentModel.DisplayName("Fächer Start")]
			public PointIdentity FanStart
			{
				get => _fanStart;
				set
				{
					if (_fanStart.Equals(value))
						return;
					Station.ThrowOnDependency(value, this);
					_fanStart = value;
				}
			}

			[System.ComponentModel.DisplayName("Fächer Ende")]
			[System.ComponentModel.DataAnnotations.Editable(true), System.ComponentModel.ReadOnly(false)]
			public PointIdentity FanEnd
			{
				get => _fanEnd;
				set
				{
					if (_fanEnd.Equals(value))
						return;
					Station.ThrowOnDependency(value, this);
					_fanEnd = value;
				}
			}

			[System.ComponentModel.ReadOnly(false), System.ComponentModel.DataAnnotations.Editable(true)]
			[System.ComponentModel.DisplayName("Winkel Bias")]
			public double AngleBias { get; set; }

			/// <summary>
			/// Builds the point's transform from the centre, both fan points and the radius
			/// expression.
			/// </summary>
			public override Matrix3d CalculateTransform(IConstructionVariableContext variableContext)
			{
				var radiusCenter = Station.GetPoint(RadiusCenter, variableContext);
				var radiusTransform = Station.Points[RadiusCenter].CalculateTransform(variableContext);
				var fanStart = Station.GetPoint(FanStart, variableContext);
				var fanEnd = Station.GetPoint(FanEnd, variableContext);
				var radiusLine2D = new Line(radiusCenter, fanStart);
				var fanLine2D = new Line(radiusCenter, fanEnd);
				// Measures the angle between the two fan directions. It is shifted into 0..2π
				// below, so the sweep is never negative: for example, -π/2 becomes 3π/2, and with
				// AngleBias 0.5 the weighted delta is 3π/4.
				var delta = Vector3d.SignedAngle2D(fanLine2D.DirectionVector, radiusLine2D.DirectionVector);
				// The end direction's angle from the X axis is the base to which the weighted
				// delta is added.
				var startAngle = Vector3d.SignedAngle2D(Vector3d.XAxis, fanLine2D.DirectionVector);
				if (delta < 0)
					delta += 2 * Math.PI;
				var weightedDelta = delta * (1 - AngleBias);

				var angle = startAngle + weightedDelta;
				// Polar-to-Cartesian step: (r, 0, 1) is rotated about Z by the angle, so r = 2 at
				// angle π/2 gives an offset of about (0, 2). The 1 is the homogeneous coordinate.
				var rotatedPoint = Matrix3d.RotationZAxis(angle) * new Point(_radiusExpression.Evaluate(Station, variableContext), 0, 1);
				// The rotated offset is written into the translation column of an identity matrix.
				var translationMat = Matrix3d.IdentityMatrix3d();
				translationMat.a02 = rotatedPoint.X;
				translationMat.a12 = rotatedPoint.Y;
				// The translation is multiplied on the left, so the centre's own transform is
				// applied first and the arc offset after it.
				return translationMat * radiusTransform;
			}

			public override IPointConstruction Copy(Station newOwner)
			{
				// The copy gets a new Guid, and its radius expression is rebuilt from its string
				// against the new owner.
				return new Fanned(newOwner, RadiusCenter, FanStart, FanEnd, _radiusExpression.String, AngleBias);
			}

			public override Point GetPoint(IConstructionVariableContext variableContext)
			{
				// Applies the transform to the homogeneous origin and drops the third coordinate.
				return (CalculateTransform(variableContext) * new Point(0, 0, 1)).As2D();
			}

			public override IEnumerable<Expression> GetLocalExpressions()
			{
				yield return _radiusExpression;
			}

			public override bool ShouldRedraw(string fieldName)
			{
				// Changes to the three referenced points, the radius expression or the bias trigger a redraw.
				if (fieldName == nameof(RadiusCenter) || fieldName == nameof(FanStart) || fieldName == nameof(FanEnd) ||
					fieldName == nameof(RadiusExpression) || fieldName == nameof(AngleBias))
					return true;
				return false;
			}

			public override string ToString()
			{
				return $"{nameof(Fanned)} {RadiusCenter} {FanStart} {FanEnd}";
			}

			public override IEnumerable<object> GetDependencies(IDependencyCache cache)
			{
				if (cache.HasCached(this))
					return Array.Empty<object>();

				// Each of the three referenced points is listed, followed by the dependencies the
				// station reports for it.
				var retVal = base.GetDependencies(cache)
										.Append(RadiusCenter)
										.Concat(Station.GetDependencies(RadiusCenter, cache))
										.Append(FanStart)
										.Concat(Station.GetDependencies(FanStart, cache))
										.Append(FanEnd)
										.Concat(Station.GetDependencies(FanEnd, cache));
				return retVal;
			}

			public override IEnumerable<PointIdentity> GetLocalIdentities()
			{
				// The centre and both fan points are reported as local identities.
				return base.GetLocalIdentities().Append(RadiusCenter).Append(FanStart).Append(FanEnd);
			}

			public override void DefineSerializationData(SerializationCallback cb)
			{
				base.DefineSerializationData(cb);
				cb.HandleVersion(1);
				if (cb.SerializationVersion == 1)
				{
					// The expression object is stored in the first pass; the point references are
					// stored by Guid in PostDefineSerializationData.
					_radiusExpression = cb.AddObjectNullable(_radiusExpression);
					_radiusExpression.PostDefineSerializationData(cb, this);
					AngleBias = cb.AddDouble(AngleBias);
				}
			}

			public override void PostDefineSerializationData(SerializationCallback cb, Station parent)
			{
				base.PostDefineSerializationData(cb, parent);
				cb.HandleVersion(1);
				if (cb.SerializationVersion == 1)
				{
					// On read, Guid.Empty serves only as the default for AddGUID. The stored Guids
					// are looked up in the parent macro's _pointIdentities, so those identities
					// must already be registered. Reads and writes use the same order: centre,
					// start, end.
					if (cb.IsReadMode())
					{
						var radiusCenterGuid = cb.AddGUID(Guid.Empty);
						var fanStartGuid = cb.AddGUID(Guid.Empty);
						var fanEndGuid = cb.AddGUID(Guid.Empty);
						_radiusCenter = parent.Macro._pointIdentities[radiusCenterGuid];
						_fanStart = parent.Macro._pointIdentities[fanStartGuid];
						_fanEnd = parent.Macro._pointIdentities[fanEndGuid];
					}
					else
					{
						var radiusCenterGuid = cb.AddGUID(RadiusCenter.Guid);
						var fanStartGuid = cb.AddGUID(FanStart.Guid);
						var fanEndGuid = cb.AddGUID(FanEnd.Guid);
					}
					_radiusExpression.PostDefineSerializationData(cb, parent);
				}
			}
		}

		public sealed class BetweenPoints : PointConstruction.Base
		{
			private PointIdentity _point1;
			private PointIdentity _point2;
			/// <summary>
			/// Fraction of the distance from Point1 to Point2 at which the point is placed.
			/// </summary>
			private Expression _biasExpression;
			/// <summary>
			/// Perpendicular distance from the connecting line; it is applied only when it is
			/// non-zero.
			/// </summary>
			private Expression _orthogonalOffsetExpression;

			private BetweenPoints()
			{

			}

			/// <summary>
			/// Neither point is null-checked here. Both expressions are bound to Station and this
			/// construction.
			/// </summary>
			public BetweenPoints(Station station, PointIdentity point1, PointIdentity point2,
				string biasExpressionString,
				string orthogonalOffsetExpressionString, Directions orthonalOffsetDirection) : base(station,
				Guid.NewGuid())
			{
				_point1 = point1;
				_point2 = point2;
				_biasExpression = new Expression(biasExpressionString, Station, this);
				_orthogonalOffsetExpression = new Expression(orthogonalOffsetExpressionString, Station, this);
				OrthonalOffsetDirection = orthonalOffsetDirection;
			}

			[System.ComponentModel.DisplayName("Punkt 1")]
			public PointIdentity Point1
			{
				get => _point1;
				set
				{
					if (value.Equals(_point1))
						return;
					Station.ThrowOnDependency(value, this);
					_point1 = value;
				}
			}

			[System.ComponentModel.DisplayName("Punkt 2")]
			public PointIdentity Point2
			{
				get => _point2;
				set
				{
					if (value.Equals(_point2))
						return;
					Station.ThrowOnDependency(value, this);
					_point2 = value;
				}
			}

			[System.ComponentModel.DisplayName("Interpolationsbias")]
			[ExpressionString]
			public string BiasExpressionString
			{
				get => _biasExpression.String;
				set => _biasExpression.String = value;
			}

			[ExpressionString]
			[System.ComponentModel.DisplayName("Stichmaß")]
			public string OrthogonalOffsetExpressionString
			{
				get => _orthogonalOffsetExpression.String;
				set => _orthogonalOffsetExpression.String = value;
			}

			[System.ComponentModel.DisplayName("Stichmaß-Richtung")]
			public Directions OrthonalOffsetDirection { get; set; }

			/// <summary>
			/// Places the point at Point1 plus bias times the vector to Point2, then adds a
			/// perpendicular offset. For example, with Point1 (0,0), Point2 (4,0) and bias 0.25,
			/// offsetMittel is 4 × 0.25 = 1, giving (1,0). An offset of 2 then moves it 2 units to
			/// one side of the line.
			/// </summary>
			public override Matrix3d CalculateTransform(IConstructionVariableContext variableContext)
			{
				var nullpoint = Station.GetPoint(Point1, variableContext);
				var point2 = Station.GetPoint(Point2, variableContext);
				var vec = new Vector3d(nullpoint, point2);
				// Coincident points have no direction, so the result is Point1 itself. Bias and
				// offset are ignored in this case, and Normalize is never called on a zero vector.
				if (vec.Norm == 0)
					return Matrix3d.Translation2D(nullpoint);
				var offsetStich = _orthogonalOffsetExpression.Evaluate(Station, variableContext);
				var offsetMittel = vec.Norm * _biasExpression.Evaluate(Station, variableContext);
				// Without an offset, the rotation is skipped and only the interpolated position is
				// used.
				if (offsetStich == 0)
					return Matrix3d.Translation2D(nullpoint + vec.Normalize() * offsetMittel);
				// Right rotates the connecting vector by -90° about Up, and any other direction
				// rotates it by +90°. The result is rescaled to the offset length.
				var vecOffset = OrthonalOffsetDirection == Directions.Right
					? vec.RotateAroundNormal(-(Math.PI / 2), Vector3d.Up)
					: vec.RotateAroundNormal(Math.PI / 2, Vector3d.Up);
				vecOffset = vecOffset.Normalize() * offsetStich;
				return Matrix3d.Translation2D(nullpoint + vec.Normalize() * offsetMittel + vecOffset);
			}

			public override IPointConstruction Copy(Station newOwner)
			{
				return new BetweenPoints(newOwner, Point1, Point2, _biasExpression.String,
					_orthogonalOffsetExpression.String, OrthonalOffsetDirection);
			}

			public override Point GetPoint(IConstructionVariableContext variableContext)
			{
				// Transforms the homogeneous origin, so the result is the translation computed
				// above.
				return (CalculateTransform(variableContext) * new Point(0, 0, 1)).As2D();
			}

			public override IEnumerable<Expression> GetLocalExpressions()
			{
				yield return _biasExpression;
				yield return _orthogonalOffsetExpression;
			}

			public override bool ShouldRedraw(string fieldName)
			{
				if (fieldName == nameof(Point1) ||
					fieldName == nameof(Point2) ||
					fieldName == nameof(BiasExpressionString) ||
					fieldName == nameof(OrthogonalOffsetExpressionString) ||
					fieldName == nameof(OrthonalOffsetDirection))
					return true;
				return false;
			}

			public override string ToString()
			{
				return $"{nameof(BetweenPoints)} {Point1} {Point2}";
			}

			/// <summary>
			/// Lists both points, each followed by the dependencies the station reports for it. An
			/// already cached construction yields nothing.
			/// </summary>
			public override IEnumerable<object> GetDependencies(IDependencyCache cache)
			{
				if (cache.HasCached(this))
					return Array.Empty<object>();
				var retVal = base.GetDependencies(cache)
					.Append(Point1)
					.Concat(Station.GetDependencies(Point1, cache))
					.Append(Point2)
					.Concat(Station.GetDependencies(Point2, cache));
				return retVal;
			}

			public override IEnumerable<PointIdentity> GetLocalIdentities()
			{
				return base.GetLocalIdentities().Append(Point1).Append(Point2);
			}

			public override void DefineSerializationData(SerializationCallback cb)
			{
				base.DefineSerializationData(cb);
				cb.HandleVersion(1);
				if (cb.SerializationVersion == 1)
				{
					_biasExpression = cb.AddObjectNullable(_biasExpression);
					_orthogonalOffsetExpression = cb.AddObjectNullable(_orthogonalOffsetExpression);
					_biasExpression.PostDefineSerializationData(cb, this);
					_orthogonalOffsetExpression.PostDefineSerializationData(cb, this);
					// The direction is stored as its integer value and cast back on read.
					OrthonalOffsetDirection = (Directions)cb.AddEnum((int)OrthonalOffsetDirection);
				}
			}

			public override void PostDefineSerializationData(SerializationCallback cb, Station parent)
			{
				base.PostDefineSerializationData(cb, parent);
				cb.HandleVersion(1);
				if (cb.SerializationVersion == 1)
				{
					// On read, the two Guids are resolved through the Station's macro identity
					// table, in the same order in which they are written below.
					if (cb.IsReadMode())
					{
						var point1Guid = cb.AddGUID(Guid.Empty);
						var point2Guid = cb.AddGUID(Guid.Empty);
						_point1 = Station.Macro._pointIdentities[point1Guid];
						_point2 = Station.Macro._pointIdentities[point2Guid];
					}
					else
					{
						var point1Guid = cb.AddGUID(_point1.Guid);
						var point2Guid = cb.AddGUID(_point2.Guid);
					}
					// The expressions get their second pass after the point references, in both
					// read and write mode.
					_biasExpression.PostDefineSerializationData(cb, parent);
					_orthogonalOffsetExpression.PostDefineSerializationData(cb, parent);
				}
			}
		}

		#region Circumcircle

		public sealed partial class CircumCenter : PointConstruction.Base
		{
			private PointIdentity _point1;
			private PointIdentity _point2;
			private PointIdentity _point3;
			private PointIdentity _fallback;

			private CircumCenter()
			{

			}

			/// <summary>
			/// All three points are required and throw on null. The fallback may be null.
			/// </summary>
			public CircumCenter(Station station, PointIdentity point1, PointIdentity point2, PointIdentity point3,
				PointIdentity fallback) : base(station, Guid.NewGuid())
			{
				_point1 = point1 ?? throw new ArgumentNullException(nameof(point1));
				_point2 = point2 ?? throw new ArgumentNullException(nameof(point2));
				_point3 = point3 ?? throw new ArgumentNullException(nameof(point3));
				_fallback = fallback;
			}

			[System.ComponentModel.DisplayName("Punkt 1")]
			public PointIdentity Point1
			{
				get => _point1;
				set
				{
					// Compares against the current value through the property. An equal value does
					// nothing, and a rejected value leaves the field unchanged.
					if (value.Equals(Point1))
						return;
					Station.ThrowOnDependency(value, this);
					_point1 = value;
				}
			}

			[System.ComponentModel.DisplayName("Punkt 2")]
			public PointIdentity Point2
			{
				get => _point2;
				set
				{
					if (value.Equals(Point2))
						return;
					Station.ThrowOnDependency(value, this);
					_point2 = value;
				}
			}

			[System.ComponentModel.DisplayName("Punkt 3")]
			public PointIdentity Point3
			{
				get => _point3;
				set
				{
					if (value.Equals(Point3))
						return;
					Station.ThrowOnDependency(value, this);
					_point3 = value;
				}
			}
		}

		#endregion

	}
}
