/*
 * Places a point at the circumcenter of three referenced points of the owning station, or at a
 * fallback point when no triangle can be formed from them. CalculateTransform builds a 2D
 * translation to that center, and GetPoint reads the point back from it. The dependency and
 * identity methods expose all four referenced points, so the station can check for construction
 * loops. Point references are stored as GUIDs in the post-serialization pass and resolved through
 * the macro's point identity table on read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using valtenia.VectorGeometry;
using solvino.drareTra;
using caldero;

namespace solvino.zalroRia.BMMacros
{
	public sealed partial class BmMacro
	{
		public static partial class PointConstruction
		{
			public sealed partial class CircumCenter : Base
			{
				[System.ComponentModel.DisplayName("Ersatz")]
				public PointIdentity Fallback
				{
					get => _fallback;
					set
					{
						// Assigning the current value does nothing; otherwise ThrowOnDependency
						// runs before the field changes, so a fallback that depends on this
						// construction is rejected and the old value is kept.
						if (value.Equals(Fallback)) return;
						Station.ThrowOnDependency(value, this);
						_fallback = value;
					}
				}

				/// <inheritdoc />
				public override Point GetPoint(IConstructionVariableContext variableContext)
				{
					// Multiplying the origin (0,0,1) by the translation matrix gives the
					// translation offset itself, so the point equals the center chosen in
					// CalculateTransform.
					return (CalculateTransform(variableContext) * new Point(0, 0, 1)).As2D();
				}

				/// <inheritdoc />
				public override string ToString()
				{
					return "Umkreismittelpunkt";
				}

				/// <inheritdoc />
				public override Matrix3d CalculateTransform(IConstructionVariableContext variableContext)
				{
					// When Triangle.TryCreate reports no triangle for the three resolved points,
					// the translation goes to the fallback point instead.
					if (Triangle.TryCreate(Station.GetPoint(_point1, variableContext), Station.GetPoint(_point2, variableContext), Station.GetPoint(_point3, variableContext), out var triangle))
						return Matrix3d.Translation2D(triangle.Circumcircle.Center);
					return Matrix3d.Translation2D(Station.GetPoint(_fallback, variableContext));
				}

				/// <inheritdoc />
				public override IPointConstruction Copy(Station newOwner)
				{
					return new CircumCenter(newOwner, _point1, _point2, _point3, _fallback);
				}

				/// <inheritdoc />
				public override bool ShouldRedraw(string fieldName)
				{
					return (fieldName == nameof(_point1)
					        || fieldName == nameof(_point2)
					        || fieldName == nameof(_point3)
					        || fieldName == nameof(_fallback));
				}

#pragma warning disable CS0618 // Type or member is obsolete
#pragma warning disable CS0612 // Type or member is obsolete
				/// <inheritdoc />
				public override IEnumerable<Expression> GetLocalExpressions()
				{
					yield break;
				}
#pragma warning restore CS0612 // Type or member is obsolete
#pragma warning restore CS0618 // Type or member is obsolete

				/// <inheritdoc />
				public override IEnumerable<object> GetDependencies(IDependencyCache cache)
				{
					// If the cache already holds this construction, nothing is returned, so an
					// element reached twice is not walked again.
					if (cache.HasCached(this))
						return Array.Empty<object>();
					return base.GetDependencies(cache)
						.Concat(GetLocalIdentities())
						.Concat(GetLocalIdentities().SelectMany(i => Station.GetDependencies(i, cache)));
				}

				/// <inheritdoc />
				public override IEnumerable<PointIdentity> GetLocalIdentities()
				{
					return base.GetLocalIdentities()
						.Append(Point1)
						.Append(Point2)
						.Append(Point3)
						.Append(Fallback);
				}

				/// <inheritdoc />
				public override void DefineSerializationData(SerializationCallback cb)
				{
					base.DefineSerializationData(cb);
					cb.HandleVersion(1);
					if (cb.SerializationVersion == 1)
					{
					}
				}

				/// <inheritdoc />
				public override void PostDefineSerializationData(SerializationCallback cb, Station parent)
				{
					base.PostDefineSerializationData(cb, parent);
					cb.HandleVersion(1);
					if (cb.SerializationVersion == 1)
					{
						if (cb.IsReadMode())
						{
							// The four GUIDs are read in the same order as they are written below;
							// changing either order would bind the points to the wrong fields.
							var pi1 = cb.AddGUID(Guid.Empty);
							var pi2 = cb.AddGUID(Guid.Empty);
							var pi3 = cb.AddGUID(Guid.Empty);
							var fb = cb.AddGUID(Guid.Empty);
							_point1 = Station.Macro._pointIdentities[pi1];
							_point2 = Station.Macro._pointIdentities[pi2];
							_point3 = Station.Macro._pointIdentities[pi3];
							_fallback = Station.Macro._pointIdentities[fb];
						}
						else
						{
							var pi1 = cb.AddGUID(_point1.Guid);
							var pi2 = cb.AddGUID(_point2.Guid);
							var pi3 = cb.AddGUID(_point3.Guid);
							var fb = cb.AddGUID(_fallback.Guid);
						}
					}
				}
			}
		}
	}
}
