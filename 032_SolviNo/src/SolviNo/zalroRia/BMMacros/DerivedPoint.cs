using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using valtenia.VectorGeometry;

namespace solvino.zalroRia.BMMacros
{
	public sealed partial class BmMacro
	{
		public static partial class PointConstruction
		{
			/// <summary>
			/// Points derived from a reference point by the distances measured between two other points of the
			/// station ("Von" to "Bis"). The height is the reference's.
			/// </summary>
			public static class DerivedPoint
			{
				/// <summary>
				/// Holds the reference and the two measured points; the subclasses say which distances apply.
				/// </summary>
				public abstract class DistancesBase : PointsBase
				{
					const string CAT_NAME = "Abgeleiteter Punkt";

#pragma warning disable CS8618 //Should call the parameterless constructor in the parent but can't since its abstract
					protected DistancesBase () { }
#pragma warning restore CS8618

					protected DistancesBase (Station owner) : base (owner, 3) { }

					[Category (CAT_NAME), DisplayName ("Referenz"), Browsable (true), ReadOnly (false), Editable (true)]
					public PointIdentity Reference { get => GetReference (0); set => SetReference (0, value); }

					[Category (CAT_NAME), DisplayName ("Von"), Browsable (true), ReadOnly (false), Editable (true)]
					public PointIdentity From { get => GetReference (1); set => SetReference (1, value); }

					[Category (CAT_NAME), DisplayName ("Bis"), Browsable (true), ReadOnly (false), Editable (true)]
					public PointIdentity To { get => GetReference (2); set => SetReference (2, value); }

					/// <summary>
					/// The offset in X and Y from the measured distances dx = To.X - From.X and dy = To.Y - From.Y.
					/// </summary>
					protected abstract (double x, double y) GetOffset (double dx, double dy);

					///<inheritdoc/>
					public override Point GetPoint (IConstructionVariableContext variableContext)
					{
						var reference = GetReferencePoint (0, variableContext);
						var from = GetReferencePoint (1, variableContext);
						var to = GetReferencePoint (2, variableContext);
						var (x, y) = GetOffset (to.X - from.X, to.Y - from.Y);
						return new Point (reference.X + x, reference.Y + y, reference.Z);
					}
				}

				/// <summary>
				/// Offset by the distances in X and Y without their direction (always positive).
				/// </summary>
				public sealed class RelativeDistances : DistancesBase
				{
					RelativeDistances () { }

					public RelativeDistances (Station owner) : base (owner) { }

					protected override (double x, double y) GetOffset (double dx, double dy) => (Math.Abs (dx), Math.Abs (dy));

					///<inheritdoc/>
					public override IPointConstruction Copy (Station newOwner) => CopyReferences (new RelativeDistances (newOwner));
				}

				/// <summary>
				/// Offset by the directed (signed) distances in X and Y.
				/// </summary>
				public sealed class AlgebraicPointDistances : DistancesBase
				{
					AlgebraicPointDistances () { }

					public AlgebraicPointDistances (Station owner) : base (owner) { }

					protected override (double x, double y) GetOffset (double dx, double dy) => (dx, dy);

					///<inheritdoc/>
					public override IPointConstruction Copy (Station newOwner) => CopyReferences (new AlgebraicPointDistances (newOwner));
				}

				/// <summary>
				/// Offset by the directed distance projected on X only.
				/// </summary>
				public sealed class AlgebraicPointDistanceX : DistancesBase
				{
					AlgebraicPointDistanceX () { }

					public AlgebraicPointDistanceX (Station owner) : base (owner) { }

					protected override (double x, double y) GetOffset (double dx, double dy) => (dx, 0);

					///<inheritdoc/>
					public override IPointConstruction Copy (Station newOwner) => CopyReferences (new AlgebraicPointDistanceX (newOwner));
				}

				/// <summary>
				/// Offset by the directed distance projected on Y only.
				/// </summary>
				public sealed class AlgebraicPointDistanceY : DistancesBase
				{
					AlgebraicPointDistanceY () { }

					public AlgebraicPointDistanceY (Station owner) : base (owner) { }

					protected override (double x, double y) GetOffset (double dx, double dy) => (0, dy);

					///<inheritdoc/>
					public override IPointConstruction Copy (Station newOwner) => CopyReferences (new AlgebraicPointDistanceY (newOwner));
				}
			}
		}
	}
}
