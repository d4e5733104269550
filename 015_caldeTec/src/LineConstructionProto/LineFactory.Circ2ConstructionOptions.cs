/*
 * Builds a circular arc that continues the current line tangentially from its last vertex to a
 * picked point. ConstructPoints first derives the outgoing direction angle from the last straight
 * or arc segment, or from an extra pick when all vertices coincide in plan. It stores that angle
 * in _angle, which DrawTemp reads to preview the arc while the next point is being picked.
 * GetRadiusCirc2 turns the tangent direction and the target point into a signed radius and a
 * centre, using the fixed radius when one is entered. GetVerticesCirc2 then expands these into
 * line vertices: straight, a single arc, or an arc split at its midpoint.
 */
using valtenia.VectorGeometry;
using drareTra;
using zendaZa.Interactive;
using torvaRel;
using solsaBex;
using solvino;
using solvino.drareTra;
using System;
using System.Collections.Generic;
using System.Linq;
using zendaZa.Interactive.Options;

namespace LineConstructionProto
{
    public partial class LineFactory
    {
        public sealed class Circ2ConstructionOptions : OptionsBase, IConstructionOptions
        {
            /// <summary>
            /// The tangent direction in radians, set during ConstructPoints; null tells DrawTemp
            /// that no arc preview is possible yet.
            /// </summary>
            private double? _angle;
            /// <summary>
            /// A fixed radius entered interactively; when it is unset or zero, the radius follows
            /// the cursor.
            /// </summary>
            private readonly IInteractiveValue<double> _fixedRadius;

            public Circ2ConstructionOptions()
            {
                _angle = null;
                _fixedRadius = new InteractiveDoubleBuilder(nameof(_fixedRadius));
            }

            public override ControlCategories Category => ControlCategories.Construction;
            public override bool ShowGrid => false;

            public override IReadOnlyList<IInteractiveValue> InteractiveValues => new IInteractiveValue<double>[]
            {
                _fixedRadius,
            };

            /// <summary>
            /// Uses the line's direction angle at its end as the tangent and starts the arc at the
            /// line's last vertex.
            /// </summary>
            public double GetRadiusCirc2(CommonDataNamedLine line, InterfacePointBase currentWorld, out Point centerPoint, out Vector3d startDirection)
            {
                var angle = line.GetDirectionAngle();
                return GetRadiusCirc2(line.VertexList.Last(), angle, currentWorld, out centerPoint, out startDirection);
            }

            public double GetRadiusCirc2(Point start, double angleRad, InterfacePointBase currentWorld, out Point centerPoint, out Vector3d startDirection)
            {
                // The tangent is the X axis turned by the angle about the vertical axis, so an
                // angle of 0 points along +X.
                startDirection = new Vector3d(1, 0, 0)
                    .RotateAroundNormal(angleRad, Vector3d.Up);
                return GetRadiusCirc2(start, startDirection, currentWorld.ToValteniaPoint(), out centerPoint);
            }

            public double GetRadiusCirc2(Point last, Vector3d lastVector, Point currentWorld, out Point centerPoint)
            {
                if (last == null)
                {
                    throw new ArgumentNullException(nameof(last));
                }
                if (lastVector == null)
                {
                    throw new ArgumentNullException(nameof(lastVector));
                }
                if (currentWorld == null)
                {
                    throw new ArgumentNullException(nameof(currentWorld));
                }

                // Only the plan parts of the tangent and chord are used; heights play no part in
                // the radius.
                lastVector = lastVector.As2D();
                var chord = new Edge(last, currentWorld).As2D();

                // The centre lies on the perpendicular to the tangent through the start point, so
                // the radius's sign chooses which side.
                var chordToCenterDir = lastVector
                    .Orthogonal2D()
                    .Normalize();

                double radius;

                if (_fixedRadius.HasValue && _fixedRadius.Value != 0)
                {
                    radius = Math.Abs(_fixedRadius.Value);
                    var plane = new Line(last, lastVector.As2D());
                    // The cursor is mirrored across the tangent line. If the vector from its
                    // mirror image to the cursor points against chordToCenterDir, the cursor lies
                    // on the other side, and the negative radius moves the centre there.
                    if (new Vector3d(currentWorld.ReflectIn(plane), currentWorld).Dot(chordToCenterDir) < 0)
                    {
                        radius *= -1;
                    }
                }

                else
                {
                    var chordHalf2D = chord.Length2D / 2;
                    var theta = chord.ToVector3d().SignedAngleUp(chordToCenterDir);

                    // The centre is equidistant from both chord ends, so half the chord divided by
                    // the cosine of the angle between chord and perpendicular gives the radius. A
                    // chord of length 2 along the perpendicular (theta 0) gives radius 1, a
                    // semicircle; at 60 degrees it gives 1 / 0.5 = 2. A chord pointing away from
                    // the perpendicular makes the cosine, and so the radius, negative.
                    radius = chordHalf2D / Math.Cos(theta);
                }
                
                // A negative radius puts the centre on the opposite side of the start point.
                centerPoint = last + chordToCenterDir * radius;

                return radius;
            }

            public bool ConstructPoints(ConstructVerticesEventArgs args)
            {
                // The angle is cleared first, so DrawTemp shows no arc preview until a new tangent
                // is known.
                _angle = null;
                var vertexList = args.Current.VertexList;
                if (vertexList.Count < 1)
                {
                    // With no vertices yet, only the first point is requested, and no arc is built
                    // in this call.
                    args.AddNewVertex("Wählen Sie den ersten Punkt aus...");
                    return true;
                }

                var last2D = vertexList.Last().As2D();

                // Erst mal die letzten VERSCHIEDENEN Punkte suchen. Nur doppelte Punkte verarbeiten wir nicht.
                var last = vertexList
                    .AsEnumerable()
                    .Reverse()
                    .FirstOrDefault(p => p.Distance2DTo(last2D) > 0);

                if (last != null)
                {
                    // For a straight previous segment, the tangent is the direction from the found
                    // vertex to the last one.
                    if (!last.IsArc())
                    {
                        _angle = Vector3d.SignedAngle2D(Vector3d.XAxis, new Vector3d(last, last2D).As2D());
                    }

                    else
                    {
                        // For an arc segment, an arc is rebuilt from the found vertex to the last
                        // one with that vertex's radius, and its direction angle is used as the
                        // tangent.
                        var geoArc = new GeometrieManager.GeoArc();
                        var ex = geoArc.Create(last.X, last.Y, last2D.X, last2D.Y, last.Radius);
                        _angle = geoArc.GetDirectionAngle();
                    }
                }
                else
                {
                    Point lastPick = null;
                    // When every vertex lies on the same plan point, no direction exists. The user
                    // is asked for points until one differs in plan, and the tangent runs from the
                    // last vertex towards it.
                    while (lastPick == null || lastPick.Distance2DTo(last2D) == 0)
                    {
                        if (args.IsSkipped)
                        {
                            // A skip here ends the step as successful without adding an arc.
                            return true;
                        }

                        lastPick = args.PickPoint("Klicken Sie den nächtsen Zeichenpunkt an.");
                    }


                    _angle = Vector3d.SignedAngle2D(Vector3d.XAxis, new Vector3d(last2D, lastPick).As2D());
                }

                var current = args.PickPointWithHeight("Wählen Sie den nächsten Punkt aus.");
                if (current == null)
                {
                    // A cancelled pick returns false and leaves the vertex list unchanged.
                    return false;
                }

                var radius = GetRadiusCirc2(args.Current.GetLastVertex(), _angle.Value, current, out var centerPoint, out var currentDir2D);

                var currentVector = vertexList.Last();
                var arcVertices = GetVerticesCirc2(args, currentVector, currentDir2D, current, centerPoint, radius).ToList();
                if (arcVertices.Count > 0)
                {
                    // The first generated vertex sits on the last existing vertex and carries the
                    // radius, so it replaces that vertex instead of duplicating it. When nothing
                    // is generated, the list stays as it is.
                    vertexList.RemoveAt(vertexList.Count - 1);
                    vertexList.AddRange(arcVertices);
                }
                return true;
            }

            public static IEnumerable<CommonDataLineVertex> GetVerticesCirc2(ILineVertexFactory vertexFactory, Point current, Vector3d currentDir2D, Point nextProto, Point center2D, double radius)
            {
                currentDir2D = currentDir2D.As2D();
                var current2D = current.As2D();
                var next2D = nextProto.As2D();
                center2D = center2D.As2D();

                // A zero radius or coinciding plan endpoints yield no vertices at all.
                if (radius == 0 || current2D.IsEqual2D(next2D))
                {
                    yield break;
                }

                var v1 = new Vector3d(center2D, current2D);
                var v2 = new Vector3d(center2D, next2D);

                // A centre on either endpoint, or a chord almost parallel to the tangent (angle
                // below 0.01), falls back to a straight segment with two radius-0 vertices.
                if (v1.Norm == 0 || v2.Norm == 0 || new Vector3d(current2D, next2D).Angle(currentDir2D) < 0.01)
                {
                    yield return vertexFactory.CreateVertex(current, 0.0);
                    yield return vertexFactory.CreateVertex(nextProto, 0.0);
                    yield break;
                }
                var chord = new Vector3d(current2D, next2D);
                var theta = v1.SignedAngleUp(v2);
                // The end vertex is the picked point projected radially onto the circle, with the
                // picked point's height, so it lies exactly at the radius.
                var bulge = center2D + v2.Normalize() * Math.Abs(radius);
                bulge.Z = nextProto.Z;
                yield return vertexFactory.CreateVertex(current, radius);

                // If the chord has no component against the tangent, the arc spans at most a half
                // circle and one arc segment is enough.
                if (chord.Norm < double.Epsilon || currentDir2D.Dot(chord.Normalize()) >= 0)
                {
                    yield return vertexFactory.CreateVertex(bulge, 0.0);
                    yield break;
                }

                // Otherwise the arc turns more than a half circle. It is split at a midpoint found
                // by rotating the start radius vector by half the central angle.
                var midDirection = v1.RotateAroundNormal(theta / 2, Vector3d.Up);
                // The half-angle rotation can land on the wrong side, so the direction is flipped
                // unless its cross product with the chord has the radius's sign.
                if (Math.Sign(midDirection.Cross(chord).Z) != Math.Sign(radius))
                {
                    midDirection *= -1;
                }

                var midPoint = center2D - midDirection;
                // The midpoint takes the average of the start and end heights.
                midPoint.Z = (current.Z + nextProto.Z) / 2;
                yield return vertexFactory.CreateVertex(midPoint, radius);
                yield return vertexFactory.CreateVertex(bulge, 0.0);
            }

            public override void DrawTemp(DrawTempGraphicsEventArgs args)
            {
                var current = args.Current.VertexList;
                // Before a tangent is known, only the base preview is drawn.
                if (current.Count < 1 | !_angle.HasValue)
                {
                    base.DrawTemp(args);
                    return;
                }

                // The preview uses the transformed cursor, so the arc follows the pointer as it
                // would be picked.
                var radius = GetRadiusCirc2(args.Current.VertexList.Last(), _angle.Value, args.Transformed, out var center, out var dir);

                var previewLine = GetVerticesCirc2(args, current.Last(), dir, args.Transformed.ToValteniaPoint(), center, radius).ToList();
                DrawCurrent(args);

                var plot = new CommonDataNamedLine { VertexList = previewLine };
                args.AddTooltip(new InteractiveTooltip($"Länge (ungefähr): {plot.CalculateLength2D():F} m"));

                // The label shows the entered fixed radius as typed; otherwise it shows the
                // computed radius with two decimals, which may be negative.
                var str = _fixedRadius.HasValue
                    ? _fixedRadius.DisplayString
                    : radius.ToString("F2");

                var circleDrawn = plot.drawObject(args.DraggingData.DGL);
                // The centre point, the angle, the line from the centre to the cursor and the
                // spokes to every arc vertex are drawn only when the preview actually contains an
                // arc.
                if (plot.HasRadius())
                {
                    DrawAngle(center, previewLine.First(), previewLine.Last(), args.DraggingData.DGL, false);
                    args.DraggingData.DGL.AddText2D(str, args.DraggingData.World.X, args.DraggingData.World.Y, 5);
                    args.DraggingData.DGL.AddPoint2D(center, 0.5, 0.01);
                    args.DraggingData.DGL.AddLine2D(center, args.DraggingData.World);
                    foreach (var vertex in previewLine)
                    {
                        args.DraggingData.DGL.AddLine2D(vertex, center);
                    }
                }
            }
        }
    }
}
