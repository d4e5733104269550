using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using valtenia.VectorGeometry;
using caldero;

namespace solvino.zalroRia.BMMacros
{
	public sealed partial class BmMacro
	{
		public static partial class PointConstruction
		{
			/// <summary>
			/// A construction that compares two points of the station. With <see cref="PointMode.Requirement"/>
			/// the first point is the requirement: it is kept while its height fulfils <see cref="Mode"/> against the
			/// second point, else the second point is taken. With <see cref="PointMode.Whole"/> each coordinate is
			/// compared on its own, so the result is the coordinate-wise maximum or minimum of both points.
			/// </summary>
			public sealed class Comparison : PointsBase
			{
				const string CAT_NAME = "Vergleichspunkt";

				public enum PointMode
				{
					Requirement,
					Whole,
				}

				public enum Configuration
				{
					GreaterOrEqual,
					SmallerOrEqual,
				}

				Comparison () { }

				public Comparison (Station owner) : base (owner, 2) { }

				[Category (CAT_NAME), DisplayName ("Punkt 1"), Browsable (true), ReadOnly (false), Editable (true)]
				public PointIdentity Point1 { get => GetReference (0); set => SetReference (0, value); }

				[Category (CAT_NAME), DisplayName ("Punkt 2"), Browsable (true), ReadOnly (false), Editable (true)]
				public PointIdentity Point2 { get => GetReference (1); set => SetReference (1, value); }

				[Category (CAT_NAME), DisplayName ("Punkte"), ReadOnly (false), Editable (true)]
				public PointMode UsePoints { get; set; }

				[Category (CAT_NAME), DisplayName ("Vergleich"), ReadOnly (false), Editable (true)]
				public Configuration Mode { get; set; }

				bool Fulfils (double value, double other) => Mode == Configuration.GreaterOrEqual ? value >= other : value <= other;

				///<inheritdoc/>
				public override Point GetPoint (IConstructionVariableContext variableContext)
				{
					var p1 = GetReferencePoint (0, variableContext);
					var p2 = GetReferencePoint (1, variableContext);
					if (UsePoints == PointMode.Requirement)
						return Fulfils (p1.Z, p2.Z) ? p1 : p2;
					return new Point (Fulfils (p1.X, p2.X) ? p1.X : p2.X, Fulfils (p1.Y, p2.Y) ? p1.Y : p2.Y, Fulfils (p1.Z, p2.Z) ? p1.Z : p2.Z);
				}

				///<inheritdoc/>
				public override IPointConstruction Copy (Station newOwner)
				{
					return CopyReferences (new Comparison (newOwner) { UsePoints = UsePoints, Mode = Mode });
				}

				///<inheritdoc/>
				public override void DefineSerializationData (SerializationCallback cb)
				{
					base.DefineSerializationData (cb);
					cb.HandleVersion (1);
					if (cb.SerializationVersion is 1)
					{
						UsePoints = (PointMode)cb.AddEnum ((int)UsePoints);
						Mode = (Configuration)cb.AddEnum ((int)Mode);
					}
				}
			}

			/// <summary>
			/// A construction that takes the lower (<see cref="Minimum"/>) or the higher of two points of the station,
			/// by their height.
			/// </summary>
			public sealed class MiniMaxPoint : PointsBase
			{
				const string CAT_NAME = "Mini-Max-Punkt";

				MiniMaxPoint () { }

				public MiniMaxPoint (Station owner) : base (owner, 2) { }

				[Category (CAT_NAME), DisplayName ("Punkt 1"), Browsable (true), ReadOnly (false), Editable (true)]
				public PointIdentity Point1 { get => GetReference (0); set => SetReference (0, value); }

				[Category (CAT_NAME), DisplayName ("Punkt 2"), Browsable (true), ReadOnly (false), Editable (true)]
				public PointIdentity Point2 { get => GetReference (1); set => SetReference (1, value); }

				[Category (CAT_NAME), DisplayName ("Minimum"), ReadOnly (false), Editable (true)]
				public bool Minimum { get; set; }

				///<inheritdoc/>
				public override Point GetPoint (IConstructionVariableContext variableContext)
				{
					var p1 = GetReferencePoint (0, variableContext);
					var p2 = GetReferencePoint (1, variableContext);
					return (p1.Z <= p2.Z) == Minimum ? p1 : p2;
				}

				///<inheritdoc/>
				public override IPointConstruction Copy (Station newOwner)
				{
					return CopyReferences (new MiniMaxPoint (newOwner) { Minimum = Minimum });
				}

				///<inheritdoc/>
				public override void DefineSerializationData (SerializationCallback cb)
				{
					base.DefineSerializationData (cb);
					cb.HandleVersion (1);
					if (cb.SerializationVersion is 1)
						Minimum = cb.AddBool (Minimum);
				}
			}
		}
	}
}
