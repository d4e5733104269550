/*
 * Turns a 3D line of points into triangles. GetOffset shifts the points into a normalized frame,
 * adjusts and checks the height for global modes, builds a bounding box and decides whether the
 * band is inverted. The public Offset and TriangulateLevel overloads wrap a single angle in a
 * FixedAngleProvider and hand the work to Triangulate. TriangulateHeapsIterative takes a closed
 * outline, triangulates its base and then builds stacked layers that share one snapping octree.
 */
using valtenia.VectorGeometry;
using solvino.drareTra;
using fennoNor.telnezo.Octree;
using fennoNor.garvotor_common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

using fennoNor.Extensions.Generic;
using Edge = valtenia.VectorGeometry.Edge;
using Point = valtenia.VectorGeometry.Point;
using BoundingBox = fennoNor.telnezo.Octree.Data.BoundingBox;
using VolumeObject3D = global::zalroRia.VolumeObject3D;

namespace solvino.zalroRia
{
    public static partial class LineOffsetTriangulator
    {

        /// <summary>
        /// Options come by ref and may be rewritten twice, so the caller sees the adjusted height
        /// and the inverted absolute height.
        /// </summary>
        private static PointOffset GetOffset(IReadOnlyList<Point> points, ref OffsetOptions options, out BoundingBox boundingBox)
        {
            Vector3d normalizationOffset = GetNormalizationOffset(points, out var geoExtents);

            if (options.Mode == OffsetMode.GlobalAbsolute)
            {
                // The height is moved into the normalized frame, while the check below subtracts
                // the Z offset again, e.g. height 5 with offset Z 100 becomes 105 and is checked
                // as 5.
                options = options.WithHeight(options.Height + normalizationOffset.Z);
            }

            bool isValidGlobal = IsValidForGlobal(points, options.Height - normalizationOffset.Z, out int lowerHeight, out int higherHeight);
            // Only global modes reject an invalid height; other modes just use lowerHeight for the
            // inversion decision.
            if (IsGlobal(options.Mode) && !isValidGlobal)
            {
                throw new InvalidOperationException("Height should be lower than all point heights when using global modes.");
            }

            boundingBox = new BoundingBox()
            {
                Max = geoExtents.MaxPoint.ToOctreePoint(),
                Min = geoExtents.MinPoint.ToOctreePoint()
            };

            // The inversion flag is true when lowerHeight equals the point count, and the height
            // then becomes non-negative, e.g. -3 becomes 3.
            if (ShouldInvert(options, points.Count == lowerHeight))
            {
                options = options.WithHeight(Math.Abs(options.Height));
                return new PointOffset(normalizationOffset, true);
            }

            return new PointOffset(normalizationOffset, false);
        }

        /// <summary>
        /// Offsets the points of the input line by single average angle in 3D space.
        /// </summary>
        public static IEnumerable<Triangle> Offset(IReadOnlyList<Point> points, Angle angle, OffsetOptions options)
        {
            return Offset(points, new FixedAngleProvider(angle), options);
        }

        /// <summary>
        /// Offsets the points of the input line by a custom angle per segment in 3D space, as given by the angle provider.
        /// </summary>
        public static IEnumerable<Triangle> Offset(IReadOnlyList<Point> points, IAngleProvider angleProvider, OffsetOptions options)
        {
            // The offset, snapping, cutting and clean-up of the band are done by Triangulate.
            return Triangulate(points, options, angleProvider);
        }

        public static VolumeObject3D[] TriangulateHeapsIterative(IReadOnlyList<Point> src, string baseName, Angle angle, double stepHeight, float snappingDistance)
        {
            // The outline must be closed, with first and last points exactly equal; otherwise an
            // ArgumentException with no message is thrown.
            if (!Point.ExactPointEquality.Equals(src.First(), src.Last()))
            {
                throw new ArgumentException();
            }

            var (lVert, hVert) = src.Select(p => p.Z).MinMax();
            // One octree is built here and passed to both the base triangulation and every layer,
            // so all snapping uses the same points.
            var snapping = CreateOctreeFromPoints(src, 1, snappingDistance);
            // Z span plus one step, e.g. Z from 2 to 10 with step 1 gives 9.
            double totalHeight = hVert - lVert + stepHeight;
            var baseTriangles = Triangulate(src.ToEdges().ToList(), snapping);

            // Create layers
            return TriangulateHeapsIterative(src, baseName, baseTriangles, snapping, angle, totalHeight, stepHeight, 1).ToArray();
        }


        public static List<Triangle> TriangulateLevel(IReadOnlyList<Point> src, IAngleProvider angleProvider, LevelOptions options)
        {
            if (src == null)
            {
                throw new ArgumentNullException("Line should be initialized.");
            }

            // If all points coincide with the first one
            if (src.Skip(1).All(p => Point.ExactPointEquality.Equals(src.First(), p)))
            {
                return new List<Triangle>();
            }

            // Level options are turned into offset options using the line itself before the shared
            // Offset path runs.
            OffsetOptions offsetOptions = options.ToOffsetOptions(src);
            return Offset(src, angleProvider, offsetOptions).ToList();
        }

        public static List<Triangle> TriangulateLevel(IReadOnlyList<Point> src, Angle angle, LevelOptions options)
        {
            return TriangulateLevel(src, new FixedAngleProvider(angle), options);
        }
    }
}
