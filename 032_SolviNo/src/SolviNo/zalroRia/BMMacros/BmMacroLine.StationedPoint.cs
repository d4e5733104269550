/*
 * Maps points between the macro's coordinates and a stationed point's local frame, stretching each
 * point's distance from ProjectionPlane by ScaleOffsetFactor. UnTransform runs the steps of
 * Transform backwards, in reverse order.
 */
using valtenia.VectorGeometry;

namespace solvino.zalroRia.BMMacros
{
    public sealed partial class BmMacroLine
    {
        public sealed partial class StationedPoint : BmMacro.IStationedPoint
        {
            #region Implementation of IStationedPoint

            public enum PolyPositions
            {
                Default, Start, End
            }

            public bool PolyStart => PolyPosition == PolyPositions.Start;

            public IStationChange StationChange { get; }
            public BmMacro.ExpressionOverrides OverridesPrev { get; }
            public BmMacro.ExpressionOverrides OverridesNext { get; }
            public bool Loop { get; }

            /// <summary>
            /// Works on a copy, so the caller's point is left unchanged. With ScaleOffsetFactor 2,
            /// a point 3 units off ProjectionPlane along its normal ends up 6 units off, above the
            /// same foot point.
            /// </summary>
            public Point Transform(Point p)
            {
                p = p.DeepCopy();

                CoordinateSystem.TransformOut(p);
                var directionVector = new Vector3d(Point, p);

                // A point equal to Point, or whose offset is perpendicular to DirectionVector, is
                // left unscaled.
                if (!((directionVector.Norm == 0) || (directionVector.Dot(DirectionVector) == 0)))
                {
                    var projected = p.ProjectParallelOn(ProjectionPlane, ProjectionPlane.NormalVector);
                    p = projected + new Vector3d(projected, p) * ScaleOffsetFactor;
                }

                return p;
            }

            /// <summary>
            /// Divides the offset instead, taking 6 back to 3 in the example, and only then moves
            /// the point back with TransformIn.
            /// </summary>
            public Point UnTransform(Point p)
            {
                p = p.DeepCopy();
                var directionVector = new Vector3d(Point, p);

                if ((directionVector.Norm == 0) || (directionVector.Dot(DirectionVector) == 0))
                {
                    CoordinateSystem.TransformIn(p);
                    return p;
                }

                var projected = p.ProjectParallelOn(ProjectionPlane, ProjectionPlane.NormalVector);
                p = projected + new Vector3d(projected, p) / ScaleOffsetFactor;

                CoordinateSystem.TransformIn(p);
                return p;
            }

            /// <summary>
            /// Builds a new edge from the two transformed endpoints.
            /// </summary>
            public Edge Transform(Edge edge)
            {
                return new Edge
                {
                    StartPoint = Transform(edge.StartPoint),
                    EndPoint = Transform(edge.EndPoint)
                };
            }

            #endregion
        }
    }
}
