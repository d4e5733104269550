/*
 * Builds a point from two referenced points. It moves along the line from start to end by an
 * evaluated station expression, then optionally off that line by an evaluated offset expression,
 * in a direction given by an angle reference. GetConstructionPoints does the geometry and returns
 * both the on-line point and the offset point. CalculateTransform and GetPoint use the offset
 * point when there is one, and CustomDraw uses both points to draw dashed guide lines. The two
 * expressions and the angle reference belong to this construction; they are serialized as objects
 * and then bound to the station in the post pass, together with the start and end GUIDs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using valtenia.VectorGeometry;
using solvino.drareTra;
using lorlaZa;
using caldero;
using fennoNor.garvotor_common;

namespace solvino.zalroRia.BMMacros
{
	public sealed partial class BmMacro
	{
		/// <summary>
		/// Contains all PointConstructions
		/// </summary>
		public static partial class PointConstruction
		{
			/// <summary>
			/// Defines a PointConstruction
			/// </summary>
			public sealed class MinorPoint : Base
			{
				/// <inheritdoc />
				private MinorPoint() { }
				/// <inheritdoc />
				public MinorPoint(Station station, PointIdentity start, PointIdentity end, IAngleRef angleRef, string xOffsetExpression, string yOffsetExpression, bool offsetAngleRelative, bool stationRelative) : base(station, Guid.NewGuid())
				{
					_startPoint = start; _endPoint = end;
					// AngleRef receives angleRef.Copy(station, this) rather than the instance
					// passed in, bound to the new station and this construction; Copy relies on
					// this when it passes its own AngleRef.
					AngleRef = angleRef.Copy(station, this);
					AngleRelativeToAxis = offsetAngleRelative;
					_xOffsetExpression = new Expression(xOffsetExpression, station, this);
					_yOffsetExpression = new Expression(yOffsetExpression, station, this);
					StationRelative = stationRelative;
				}

				private Expression _xOffsetExpression;
				[DisplayName("Station")]
				[ExpressionString]
				public string XOffsetExpressionString { get => _xOffsetExpression.String; set => _xOffsetExpression.String = value; }
				private Expression _yOffsetExpression;
				[DisplayName("Offset")]
				[ExpressionString]
				public string YOffsetExpressionString { get => _yOffsetExpression.String; set => _yOffsetExpression.String = value; }
				
				private PointIdentity _startPoint;
				[DisplayName("Start")]
				public PointIdentity StartPoint
				{
					get => _startPoint;
					set
					{
						if (value.Equals(_startPoint)) return;
						Station.ThrowOnDependency(value, this);
						_startPoint = value;
					}
				}
				private PointIdentity _endPoint;
				[DisplayName("Ende")]
				public PointIdentity EndPoint
				{
					get => _endPoint;
					set
					{
						if (value.Equals(_endPoint)) return;
						Station.ThrowOnDependency(value, this);
						_endPoint = value;
					}
				}
				private IAngleRef _angleRef;
				[DisplayName("Offset-Winkel°")]
				[System.ComponentModel.TypeConverter(typeof(fennoNor.garvotor_common.PropertyGridNested))]
				public IAngleRef AngleRef
				{
					get => _angleRef;
					set
					{
						if (value == null) throw new ArgumentNullException(nameof(value));
						// Rejects an angle reference that depends on this construction, since
						// evaluating it would then loop.
						if (value.HasDependency(this)) throw new InvalidOperationException("Selected value would create a construction loop");
						_angleRef = value;
					}
				}
				[DisplayName("Offset relativ zu Richtung")]
				public bool StationRelative { get; set; }
				[DisplayName("Offset relativ zu Richtung")]
				public bool AngleRelativeToAxis { get; set; }

				private (Point main, Point @out) GetConstructionPoints(IConstructionVariableContext variableContext)
				{
					var startPoint = Station.GetPoint(StartPoint, variableContext);
					var endPoint = Station.GetPoint(EndPoint, variableContext);
					var diff = new Vector3d(startPoint, endPoint);
					// With start and end at the same place there is no direction, so a copy of the
					// start point is returned with no offset point.
					if (diff.Norm == 0) // The Station is on the construction line
						return (startPoint.DeepCopy(), null);
					var unit = diff.Normalize();
					var xOffset = _xOffsetExpression.Evaluate(Station, variableContext);
					// StationRelative treats the station value as a fraction of the segment,
					// otherwise as a distance along it: with start (0,0), end (10,0) and a value
					// of 0.5, the point is (5,0) when relative and (0.5,0) when not.
					var implicitStation = StationRelative ? startPoint + (diff * xOffset) : startPoint + (unit * xOffset);
					var yOffset = _yOffsetExpression.Evaluate(Station, variableContext);
					// A zero offset skips the angle reference entirely and leaves the second point
					// null.
					if (yOffset == 0) // The Offset is negligible
						return (implicitStation, null);
					var baseAngle = AngleRef.GetAngle(Station, variableContext);
					// The angle is read in degrees and converted to radians. It rotates the line
					// direction when AngleRelativeToAxis is set, and the global X axis otherwise,
					// in both cases about the up vector.
					var offsetDir = AngleRelativeToAxis ? unit.RotateAroundNormal(Angle.FromDEG(baseAngle).RAD, Vector3d.Up) : Vector3d.XAxis.RotateAroundNormal(Angle.FromDEG(baseAngle).RAD, Vector3d.Up);
					// For example, with AngleRelativeToAxis set, an angle of 0 and an offset of 2,
					// the result lies 2 units past the on-line point, in the direction from start
					// to end.
					var result = implicitStation + (offsetDir * yOffset);
					return (implicitStation, result);
				}

				/// <inheritdoc />
				public override void RenameExpressionVariable(string oldName, string newName)
				{
					// The rename is also forwarded to the angle reference through
					// IMacroComponentWithExpressions; if the angle reference does not implement
					// that interface, the cast throws.
					base.RenameExpressionVariable(oldName, newName);
					((IMacroComponentWithExpressions)AngleRef).RenameExpressionVariable(oldName, newName);
				}

				/// <inheritdoc />
				public override Matrix3d CalculateTransform(IConstructionVariableContext variableContext)
				{
					var (main, @out) = GetConstructionPoints(variableContext);
					if (@out != null)
						return Matrix3d.Translation2D(@out);
					return Matrix3d.Translation2D(main);
				}

				/// <inheritdoc />
				public override IPointConstruction Copy(Station newOwner)
				{
					return new MinorPoint(newOwner, StartPoint, EndPoint, AngleRef, _xOffsetExpression.String, _yOffsetExpression.String, AngleRelativeToAxis, StationRelative);
				}

				/// <inheritdoc />
				public override IEnumerable<Expression> GetLocalExpressions()
				{
					yield return _xOffsetExpression;
					yield return _yOffsetExpression;
				}

				/// <inheritdoc />
				public override void DefineSerializationData(SerializationCallback cb)
				{
					base.DefineSerializationData(cb);
					cb.HandleVersion(1);
					if (cb.SerializationVersion == 1)
					{
						StationRelative = cb.AddBool(StationRelative);
						AngleRelativeToAxis = cb.AddBool(AngleRelativeToAxis);
						// The expressions and the angle reference are stored as nullable objects
						// in this pass, and the post pass binds them to the parent station.
						_xOffsetExpression = cb.AddObjectNullable(_xOffsetExpression);
						_yOffsetExpression = cb.AddObjectNullable(_yOffsetExpression);
						_angleRef = cb.AddObjectNullable(_angleRef);
						_xOffsetExpression.PostDefineSerializationData(cb, this);
						_yOffsetExpression.PostDefineSerializationData(cb, this);
					}
				}

				/// <inheritdoc />
				public override void PostDefineSerializationData(SerializationCallback cb, Station parent)
				{
					base.PostDefineSerializationData(cb, parent);
					cb.HandleVersion(1);
					if (cb.SerializationVersion == 1)
					{
						_xOffsetExpression.PostDefineSerializationData(cb, parent);
						_yOffsetExpression.PostDefineSerializationData(cb, parent);
						_angleRef.PostDefineSerializationData(cb, parent);
						// Both GUIDs go through the callback in both modes; only in read mode are
						// the returned values looked up in the parent macro's point identities.
						var sp = cb.AddGUID(StartPoint?.Guid ?? Guid.Empty);
						var ep = cb.AddGUID(EndPoint?.Guid ?? Guid.Empty);
						if (cb.IsReadMode())
						{
							_startPoint = parent.Macro.PointIdentities[sp];
							_endPoint = parent.Macro.PointIdentities[ep];
						}
					}
				}

				/// <inheritdoc />
				public override Point GetPoint(IConstructionVariableContext variableContext)
				{
					return (CalculateTransform(variableContext) * new Point(0, 0, 1)).As2D();
				}

				/// <inheritdoc />
				public override bool ShouldRedraw(string fieldName) { return true; }

				/// <inheritdoc />
				public override string ToString()
				{
					return "Distanzpunkt";
				}

				/// <inheritdoc />
				public override IEnumerable<PointIdentity> GetLocalIdentities()
				{
					return base.GetLocalIdentities().Append(StartPoint).Append(EndPoint);
				}

				/// <inheritdoc />
				public override IEnumerable<object> GetDependencies(IDependencyCache cache)
				{
					if (cache.HasCached(this))
						return Array.Empty<object>();
					return base.GetDependencies(cache)
						.Append(_angleRef)
						.Concat(_angleRef.GetDependencies(cache));
				}

				/// <inheritdoc />
				public override void CustomDraw(localDisplayList displayList, Station station, StationedDrawableOptions options, IConstructionVariableContext variables)
				{
					base.CustomDraw(displayList, station, options, variables);
					// The points are recomputed from the drawing variables, so the guide lines
					// match the point that the construction produces.
					var (main, @out) = GetConstructionPoints(variables);
					var start = station.GetPoint(StartPoint, variables);
					var end = station.GetPoint(EndPoint, variables);
					displayList.AddLineStyle(new ObreDex.GARVOTORStyleLine() { Linienstrich = System.Drawing.Drawing2D.DashStyle.Dash, Linienbreite = 2, Linienende = System.Drawing.Drawing2D.LineCap.ArrowAnchor });
					// Two dashed arrow segments run from start to the on-line point and on to end,
					// scaled by the display thickness.
					displayList.AddLine2D(start, main, 1.2 * options.ThicknessScale);
					displayList.AddLine2D(main, end, 1.2 * options.ThicknessScale);
					if (@out != null)
					{
						// When an offset point exists, the on-line point is marked and joined to
						// it.
						displayList.AddPoint2D(main.X, main.Y, 4 * options.ThicknessScale, 4);
						displayList.AddLine2D(main, @out, 1.2 * options.ThicknessScale);
					}
				}
			}
		}
	}
}
