using System;
using System.Collections.Generic;
using System.Linq;
using valtenia.VectorGeometry;
using caldero;

namespace solvino.zalroRia.BMMacros
{
	public sealed partial class BmMacro
	{
		public static partial class PointConstruction
		{
			/// <summary>
			/// Base of the constructions whose point is taken from other points of the same station
			/// (<see cref="Comparison"/>, <see cref="MiniMaxPoint"/>, <see cref="DerivedPoint"/>). The referenced
			/// identities start at the macro's origin and are chosen afterwards in the property grid.
			/// </summary>
			public abstract class PointsBase : Base
			{
				PointIdentity[] _references;

#pragma warning disable CS8618 //Should call the parameterless constructor in the parent but can't since its abstract
				protected PointsBase () { }
#pragma warning restore CS8618

				protected PointsBase (Station owner, int count) : base (owner, Guid.NewGuid ())
				{
					_references = Enumerable.Repeat (owner.Macro.Origin, count).ToArray ();
				}

				protected PointIdentity GetReference (int index) => _references[index];

				protected void SetReference (int index, PointIdentity value)
				{
					if (value.Equals (_references[index]))
						return;
					// Same rule as for Mirror: a reference whose construction depends on this one would loop.
					if (Station.GetPointConstruction (value).HasDependency (this))
						throw new InvalidOperationException ($"Cannot add dependency on {value} to {this}, as it would cause a cyclic dependency.");
					_references[index] = value;
				}

				/// <summary>
				/// The point of the referenced identity on this construction's station.
				/// </summary>
				protected Point GetReferencePoint (int index, IConstructionVariableContext variableContext)
				{
					return Station.GetPoint (_references[index], variableContext);
				}

				/// <summary>
				/// Hands the references on to a copy made for another station.
				/// </summary>
				protected T CopyReferences<T> (T copy) where T : PointsBase
				{
					_references.CopyTo (copy._references, 0);
					return copy;
				}

				///<inheritdoc/>
				public override Matrix3d CalculateTransform (IConstructionVariableContext variableContext)
				{
					// A pure translation to the resulting point, as for Absolute.
					var res = Matrix3d.IdentityMatrix3d ();
					var point = GetPoint (variableContext);
					res.a02 = point.X;
					res.a12 = point.Y;
					return res;
				}

				///<inheritdoc/>
				public override bool ShouldRedraw (string fieldName)
				{
					// Every property of these constructions moves the point.
					return true;
				}

				///<inheritdoc/>
				public override IEnumerable<Expression> GetLocalExpressions ()
				{
					yield break;
				}

				///<inheritdoc/>
				public override IEnumerable<PointIdentity> GetLocalIdentities ()
				{
					return base.GetLocalIdentities ().Concat (_references.Distinct ());
				}

				///<inheritdoc/>
				public override string ToString ()
				{
					return $"{GetType ().Name} ({string.Join (", ", _references.Select (r => r.ToString ()))})";
				}

				///<inheritdoc/>
				public override void PostDefineSerializationData (SerializationCallback cb, Station parent)
				{
					base.PostDefineSerializationData (cb, parent);
					cb.HandleVersion (1);
					if (cb.SerializationVersion is 1)
					{
						// The references are stored by Guid and resolved through the macro, as for Mirror.
						var guids = cb.IsWriteMode () ? _references.Select (r => r.Guid).ToList () : new List<Guid> ();
						cb.AddGenericValueListGuid (ref guids);
						if (cb.IsReadMode ())
							_references = guids.Select (g => parent.Macro.PointIdentities[g]).ToArray ();
					}
				}
			}
		}
	}
}
