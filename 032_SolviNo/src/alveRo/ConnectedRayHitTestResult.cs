/*
 * Pairs a HelixToolkit hit-test result with an object supplied by the caller, and ranks the
 * vertices of the hit element by how close the hit point lies to each.
 * HitPositionsOrderedByWeights ranks line hits by the segment parameter. It ranks triangle hits by
 * barycentric weights that Barycentric computes on the model-transformed corners.
 */
using HelixToolkit.Wpf.SharpDX;
using SharpDX;
using System.Collections.Generic;
using System.Linq;

namespace alveRo
{
    public partial class Control3D
    {
        public sealed class ConnectedRayHitTestResult
        {
            public ConnectedRayHitTestResult(HitTestResult htr, object connectedObject)
            {
                InnerHit = htr;
                Geometry = htr.Geometry;
                // The cast throws InvalidCastException when the hit model is not a
                // GeometryModel3D.
                Model = (GeometryModel3D)htr.ModelHit;
                ConnectedObject = connectedObject;
            }

            public HitTestResult InnerHit { get; }
            public Geometry3D Geometry { get; }
            public GeometryModel3D Model { get; }
            public object ConnectedObject { get; }

            public IEnumerable<Vector3> HitPositionsOrderedByWeights()
            {
                var modelWorldTransform = ((Element3D)InnerHit.ModelHit).Transform;

                var positions = InnerHit.Geometry.Positions;
                var hitPoint = InnerHit.PointHit;

                if (InnerHit is LineHitTestResult line)
                {
                    var i = InnerHit.Geometry.Indices;
                    // Line indices come in pairs per segment, so segment k uses Indices[2k] and
                    // Indices[2k + 1].
                    var p0 = positions[i[line.LineIndex * 2]];
                    var p1 = positions[i[line.LineIndex * 2 + 1]];
                    // A scalar of 0.5 or less puts the hit on p0's half of the segment, so p0 is
                    // listed first.
                    return line.LineHitPointScalar <= 0.5 ? new[] { p0, p1 } : new[] { p1, p0 };
                }
                else
                {
                    var indices = InnerHit.TriangleIndices;

                    var i0 = positions[indices.Item1];
                    var i1 = positions[indices.Item2];
                    var i2 = positions[indices.Item3];

                    // The weights are computed on the transformed corners, while the returned
                    // values are the untransformed positions i0, i1 and i2.
                    var w0 = modelWorldTransform.Transform(i0.ToPoint3D()).ToVector3();
                    var w1 = modelWorldTransform.Transform(i1.ToPoint3D()).ToVector3();
                    var w2 = modelWorldTransform.Transform(i2.ToPoint3D()).ToVector3();

                    var (u, v, w) = Barycentric(hitPoint, w0, w1, w2);

                    // OrderByDescending is stable and deferred, so tied weights keep the i0, i1,
                    // i2 order, and the sort runs only when the result is enumerated.
                    return new[]
                           {
                             (value: i0         , weight: u),
                             (value: i1         , weight: v),
                             (value: i2         , weight: w)
                           }
                           .OrderByDescending(w => w.weight).Select(t => t.value);
                }
            }

            private (float u, float v, float w) Barycentric(Vector3 p, Vector3 a, Vector3 b, Vector3 c)
            {
                Vector3 v0 = b - a, v1 = c - a, v2 = p - a;

                float d00 = Vector3.Dot(v0, v0);
                float d01 = Vector3.Dot(v0, v1);
                float d11 = Vector3.Dot(v1, v1);

                float d20 = Vector3.Dot(v2, v0);
                float d21 = Vector3.Dot(v2, v1);
                // n is zero for a degenerate triangle, and float division then yields infinite or
                // NaN weights rather than an exception. Example: p equal to a gives d20 = d21 = 0,
                // so v = w = 0 and u = 1.
                float n = d00 * d11 - d01 * d01;

                float v = (d11 * d20 - d01 * d21) / n;
                float w = (d00 * d21 - d01 * d20) / n;
                return (u: 1.0f - v - w, v, w);
            }
        }
    }
}
