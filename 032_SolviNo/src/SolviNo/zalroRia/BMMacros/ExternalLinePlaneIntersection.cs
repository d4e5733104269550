/*
 * Places a point at the intersection returned for an external line, which is picked by a string
 * key and limited by a maximum distance, and falls back to a referenced point when no intersection
 * comes back. CalculateTransform asks the base variable context for the intersection, maps it back
 * through the stationed point's transform and returns a 2D translation, which GetPoint turns into
 * the point. The key and the distance are serialized in the main pass. The fallback's GUID is
 * written and resolved in the post pass, through the macro's point identities.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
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
			public sealed class ExternalLinePlaneIntersection : BmMacro.PointConstruction.Base
			{
				/// <summary>
				/// An instance built without arguments starts with the same MaximumDistance as the
				/// public constructor's default.
				/// </summary>
				private ExternalLinePlaneIntersection() { MaximumDistance = 100; }
				/// <inheritdoc />
				public ExternalLinePlaneIntersection(BmMacro.Station station, PointIdentity fallback, string externalLineKey, double maximumDistance = 100) : base(station, Guid.NewGuid())
				{
					// The fallback is stored directly in the field, so the Fallback setter and its
					// dependency check are not used here.
					_fallback = fallback;
					ExternalLineKey = externalLineKey;
					MaximumDistance = maximumDistance;
				}

				private PointIdentity _fallback;
				[DisplayName("Ersatz")]
				[Editable(true)]
				[ReadOnly(false)]
				public PointIdentity Fallback
				{
					get => _fallback;
					set
					{
						if (value.Equals(_fallback)) return;
						Station.ThrowOnDependency(value, this);
						_fallback = value;
					}
				}

				[DisplayName("Externer Linienschlüssel")]
				public string ExternalLineKey { get; set; }

				[DisplayName("Maximaler Abstand")]
				public double MaximumDistance { get; set; }

				/// <inheritdoc />
				public override Matrix3d CalculateTransform(IConstructionVariableContext variableContext)
				{
					var intersection = BaseVariableContext.GetExternalLineIntersection(variableContext, ExternalLineKey, MaximumDistance);
					// A null result selects the fallback point's position instead of an
					// intersection.
					if (intersection == null)
					{
						var fbp = Station.GetPoint(Fallback, variableContext);
						return Matrix3d.Translation2D(fbp);
					}
					// Apply undo translation
					intersection = variableContext.StationedPoint.UnTransform(intersection);
					return Matrix3d.Translation2D(intersection);
				}

				/// <inheritdoc />
				public override IPointConstruction Copy(Station newOwner)
				{
					return new ExternalLinePlaneIntersection(newOwner, _fallback, ExternalLineKey, MaximumDistance);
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
				public override Point GetPoint(IConstructionVariableContext variableContext)
				{
					return (CalculateTransform(variableContext) * new Point(0, 0, 1)).As2D();
				}

				/// <inheritdoc />
				public override bool ShouldRedraw(string fieldName)
				{
					// Returns true only for the three listed names; nameof keeps the comparison in
					// step if those members are renamed.
					return fieldName == nameof(_fallback)
					       || fieldName == nameof(ExternalLineKey)
					       || fieldName == nameof(MaximumDistance);
				}

				/// <inheritdoc />
				public override string ToString()
				{
					return "Schnittpunkt mit Linie " + ExternalLineKey + " über Punkt";
				}

				/// <inheritdoc />
				public override IEnumerable<object> GetDependencies(IDependencyCache cache)
				{
					if (cache.HasCached(this))
						return Array.Empty<object>();
					// Only the fallback adds point dependencies; the external line key is reported
					// separately through GetUsedExternalLines.
					return base.GetDependencies(cache)
						.Append(Fallback)
						.Concat(Station.GetDependencies(Fallback, cache));
				}

				/// <inheritdoc />
				public override IEnumerable<PointIdentity> GetLocalIdentities()
				{
					return base.GetLocalIdentities().Append(Fallback);
				}

				/// <inheritdoc />
				public override IEnumerable<string> GetUsedExternalLines()
				{
					return base.GetUsedExternalLines().Append(ExternalLineKey);
				}

				/// <inheritdoc />
				public override void DefineSerializationData(SerializationCallback cb)
				{
					base.DefineSerializationData(cb);
					cb.HandleVersion(1);
					if (cb.SerializationVersion == 1)
					{
						// Each value is assigned from the callback's return, so the same line
						// serves both reading and writing of the key and the distance.
						ExternalLineKey = cb.AddString(ExternalLineKey);
						MaximumDistance = cb.AddDouble(MaximumDistance);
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
							// In read mode the GUID is read and looked up in the macro's point
							// identities; in write mode the fallback's GUID is written at the same
							// position.
							var id = cb.AddGUID(Guid.Empty);
							_fallback = Station.Macro.PointIdentities[id];
						}
						else
						{
							var id = cb.AddGUID(Fallback.Guid);
						}
					}
				}
			}
		}
	}
}
