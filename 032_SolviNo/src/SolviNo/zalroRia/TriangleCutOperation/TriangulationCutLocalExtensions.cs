/*
 * Extension helpers for a triangle cutting operation: point arithmetic and tolerance tests,
 * orientation inversion, set operations on the triangles of a TriangulationContainer, and
 * construction of bounds octrees. Set operations compare triangles with
 * Triangle.OrderInvariantTriangleEquality, so the same vertices listed in another order count as
 * one triangle. The methods that rewrite a container read its complete triangle list first, then
 * call Clear, then call ApplyData with the filtered sequence. The octree builders first accumulate
 * a GeoExtents3D to size and centre the tree, then insert each element under its legacy
 * BoundingBox.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Octree;

using solsaBex;
using zalroRia;
using GeometrieManager;
using valtenia.VectorGeometry;
using drareTra;

using Point = valtenia.VectorGeometry.Point;

namespace solvino.zalroRia.TriangleCutOperation
{
    internal static class TriangulationCutLocalExtensions
    {
        /// <summary>
        /// Creates a fresh T through the parameterless constructor, so p itself is left unchanged;
        /// for example (2, 4, 6) divided by 2 gives (1, 2, 3). A zero divisor follows double rules
        /// and yields infinite or NaN components rather than an exception.
        /// </summary>
        public static T DivideBy<T>(this T p, Double value) where T : Point, new()
        {
            var dPoint = new T();
            dPoint.X = p.X / value;
            dPoint.Y = p.Y / value;
            dPoint.Z = p.Z / value;
            return dPoint;
        }
        public static CutOrientation Invert(this CutOrientation orientation)
        {
            switch (orientation)
            {
                case CutOrientation.Positive:
                    return CutOrientation.Negative;
                case CutOrientation.Negative:
                    return CutOrientation.Positive;
                case CutOrientation.Undefined:
                    return CutOrientation.Undefined;
            }
            // Reached only for a value outside the three named members, such as an integer cast to
            // CutOrientation.
            throw new ArgumentException($"Orientation: {orientation} cannot be inverted.");
        }
        public static Point AbsoluteDifference(this Point p, Point other)
        {
            if (other == null)
                throw new ArgumentNullException(nameof(other));
            return new Point(Math.Abs(p.X - other.X),
                             Math.Abs(p.Y - other.Y),
                             Math.Abs(p.Z - other.Z));
        }
        /// <summary>
        /// The per-axis checks are a cheap early rejection, and the Euclidean distance decides the
        /// rest. For example, with a = (0, 0, 0), b = (1, 1, 0) and tolerance 1.2, both axis
        /// differences of 1 pass, but the distance √2 ≈ 1.414 exceeds 1.2, so the result is false.
        /// </summary>
        public static Boolean InManhattenDistance(this Point a, Point b, Double tolerance)
        {
            var dist = a.AbsoluteDifference(b);
            if (dist.X > tolerance)
                return false;
            if (dist.Y > tolerance)
                return false;
            if (dist.Z > tolerance)
                return false;
            return GeoTool.Get().PointDistance3D(a, b) <= tolerance;
        }
        /// <summary>
        /// Uses exact comparisons with no tolerance, so a vector with any tiny nonzero component is
        /// not zero length.
        /// </summary>
        public static Boolean IsZeroLength(this Vector3d vector)
        {
            if (vector == null)
                throw new ArgumentNullException(nameof(vector));
            if (vector.X == 0.0d)
                if (vector.Y == 0.0d)
                    return vector.Z == 0.0d;
            return false;
        }
        public static Boolean IsZeroLength(this IEdge edge)
        {
            if (edge == null)
                throw new ArgumentNullException(nameof(edge));
            // A tolerance of 0 means the two endpoints must coincide exactly.
            return InManhattenDistance(edge.StartPoint, edge.EndPoint, 0);
        }
        public static Boolean IsSameDirection(this Vector3d a, Vector3d b)
        {
            if (a == null)
                throw new ArgumentNullException(nameof(a));
            if (b == null)
                throw new ArgumentNullException(nameof(b));
            // The bound is π/2. Only angles strictly below it count as the same direction, so
            // exactly perpendicular vectors return false.
            return Vector3d.Angle(a, b) < 1.5707963268;
        }
        public static void RemoveDuplicates(this TriangulationContainer container)
        {
            if (container == null)
                throw new ArgumentNullException(nameof(container));
            var triList = container.GetCompleteTriangleList();

            container.Clear();

            // GroupBy keeps the first triangle met in each group as the key, so reordered copies
            // collapse to one regardless of their normals.
            var cleaned = triList.GroupBy(t => t, Triangle.OrderInvariantTriangleEquality)
                                 .Select(group => group.Key);

            container.ApplyData(cleaned);
        }
        /// <summary>
        /// Triangles found in both containers are removed from both. A shared pair whose normals
        /// point the same way adds the other container's copy to commonDirection. An opposed pair
        /// adds this container's copy to ownFrom1 and the other's copy to ownFrom2. Building the
        /// HashSets also collapses duplicates within each container.
        /// </summary>
        public static void RemoveOverlapping(this TriangulationContainer @this, TriangulationContainer other, out List<Triangle> commonDirection, out List<Triangle> ownFrom1, out List<Triangle> ownFrom2)
        {
            if (@this == null)
                throw new ArgumentNullException(nameof(@this));
            if (other == null)
                throw new ArgumentNullException(nameof(other));
            var mainHashSet = new HashSet<Triangle>(@this.EnumerateAllTriangles(), Triangle.OrderInvariantTriangleEquality);
            var otherHashSet = new HashSet<Triangle>(other.EnumerateAllTriangles(), Triangle.OrderInvariantTriangleEquality);
            
            commonDirection = new List<Triangle>();
            ownFrom1 = new List<Triangle>();
            ownFrom2 = new List<Triangle>();
            var otherOnly = new List<Triangle>();

            foreach (var otherTri in otherHashSet)
            {
                if (!mainHashSet.TryGetValue(otherTri, out var mainTri))
                {
                    otherOnly.Add(otherTri);
                    continue;
                }
                // Removing the match here means mainHashSet ends up holding only the triangles
                // that have no counterpart in other.
                mainHashSet.Remove(otherTri);
                if (otherTri.NormalVector.IsSameDirection(mainTri.NormalVector))
                    commonDirection.Add(otherTri);
                else
                {
                    ownFrom1.Add(mainTri);
                    ownFrom2.Add(otherTri);
                }
            }
            @this.Clear();
            @this.ApplyData(mainHashSet);

            other.Clear();
            other.ApplyData(otherOnly);
            
        }
        public static IEnumerable<Triangle> GetCommonTriangles(this TriangulationContainer container, TriangulationContainer other)
        {
            if (container == null)
                throw new ArgumentNullException(nameof(container));
            if (other == null)
                throw new ArgumentNullException(nameof(other));
            // A count above one is also reached by a triangle repeated inside just one of the
            // containers. The query is lazy and only runs when enumerated.
            return container.GetCompleteTriangleList()
                            .Concat(other.GetCompleteTriangleList())
                            .GroupBy(t => t, Triangle.OrderInvariantTriangleEquality)
                            .Where(g => g.Count() > 1)
                            .Select(g => g.Key);
        }
        public static void OnlyLeaveDuplicates(this TriangulationContainer container)
        {
            if (container == null)
                throw new ArgumentNullException(nameof(container));
            var triList = container.GetCompleteTriangleList();

            container.Clear();

            // Keeps one representative of each triangle that occurs at least twice; triangles that
            // occur once are dropped.
            var cleaned = triList.GroupBy(t => t, Triangle.OrderInvariantTriangleEquality)
                                 .Where(g => g.Count() > 1)
                                 .Select(group => group.Key);

            container.ApplyData(cleaned);
        }
        public static void RemoveTriangles(this TriangulationContainer container, IEnumerable<Triangle> trianglesToRemove)
        {
            if (container == null)
                throw new ArgumentNullException(nameof(container));
            if (trianglesToRemove == null)
                throw new ArgumentNullException(nameof(trianglesToRemove));
            // An empty removal set returns early and leaves the container untouched instead of
            // clearing and refilling it.
            if (!trianglesToRemove.Any())
                return;
            var triList = container.GetCompleteTriangleList();
            container.Clear();
            // Except has set semantics, so besides removing the listed triangles it also drops
            // repeated triangles from the result.
            var output = triList.Except(trianglesToRemove, Triangle.OrderInvariantTriangleEquality);
            container.ApplyData(output);
        }
        /// <summary>
        /// Compares every pair of points, n × m comparisons. Each point of this container that
        /// Equals a point of other receives that point's coordinates through SetCoord, so the two
        /// containers end up sharing identical coordinate values.
        /// </summary>
        public static void AdjustPoints(this TriangulationContainer @this, TriangulationContainer other)
        {
            if (@this == null)
                throw new ArgumentNullException(nameof(@this));
            if (other == null)
                throw new ArgumentNullException(nameof(other));
            foreach (var thisPoint in @this.PointList.Cast<Point>())
            {
                foreach (var otherPoint in other.PointList.Cast<Point>())
                {
                    if (thisPoint.Equals(otherPoint))
                        thisPoint.SetCoord(otherPoint);
                }
            }
        }
        public static Octree.Point ToLegacyOctreePoint(this InterfacePointBase point)
        {
            return new Octree.Point(point.X, point.Y, point.Z);
        }
        public static BoundingBox GetLegacyBoundingBox(this Triangle t)
        {
            var extents = new GeoExtents3D();
            t.GetGeoExtents3D(extents);
            extents.CalcCenterPoint();
            // The box is built from the centre of the triangle's extents and the size vector max
            // minus min. An axis-aligned flat triangle therefore gets a zero size on one axis.
            return new BoundingBox(extents.CenterPoint.ToLegacyOctreePoint(),extents.MaxPoint.ToLegacyOctreePoint()-extents.MinPoint.ToLegacyOctreePoint());
        }
        public static BoundingBox GetLegacyBoundingBox<TTriangles>(this TTriangles triangles) where TTriangles : IEnumerable<Triangle>
        {
            if (triangles == null)
                throw new ArgumentNullException(nameof(triangles));
            if (!triangles.Any())
                throw new ArgumentException("Polyhedron has no triangles.");
            // The first triangle's box seeds the result, and every later box is encapsulated into
            // it, so the final box covers all triangles.
            var bb = triangles.First().GetLegacyBoundingBox();
            foreach (var t in triangles.Skip(1))
                bb.Encapsulate(t.GetLegacyBoundingBox());
            return bb;
        }
        private static BoundsOctree<T> GenerateOctree<T>(IEnumerable<T> elements, GeoExtents3D extents, Func<T, BoundingBox> boundingSelector)
        {
            extents.CalcCenterPoint();
            // The world size is the largest of length, width and height, with a floor of 1e-4, so
            // a flat or single-point extent still gives a nonzero size. The tree is centred on the
            // extents' centre point.
            var tree = new BoundsOctree<T>(new[] { extents.GetLength(), extents.GetWidth(), extents.GetHeight(), 1e-4 }.Max(), extents.CenterPoint.ToLegacyOctreePoint(), 1e-4, 1.2);
            foreach (var element in elements)
                tree.Add(element, boundingSelector(element));
            return tree;
        }
        public static BoundsOctree<Triangle> GenerateTriangleOctree(this TriangulationContainer container)
        {
            if (container == null)
                throw new ArgumentNullException(nameof(container));
            var extents = new GeoExtents3D();
            // The extents are grown to cover every container point before the octree is sized from
            // them.
            foreach (var point in container.PointList.Cast<Point>())
            {
                var b = extents.ExtendByPoint(point);
            }
            return GenerateOctree(container.EnumerateAllTriangles(), extents, GetLegacyBoundingBox);
        }
        public static BoundsOctree<TTriangles> GeneratePolyOctree<TTriangles>(this IEnumerable<TTriangles> triangleGroups) where TTriangles : IEnumerable<Triangle>
        {
            if (triangleGroups == null)
                throw new ArgumentNullException(nameof(triangleGroups));
            var extents = new GeoExtents3D();
            // The same GeoExtents3D is passed to each triangle so that it accumulates the bounds
            // of all groups. Each group is then inserted under its combined box, and an empty
            // group makes GetLegacyBoundingBox throw.
            foreach (var triangle in triangleGroups.SelectMany(g => g))
                triangle.GetGeoExtents3D(extents);
            return GenerateOctree(triangleGroups, extents, GetLegacyBoundingBox);
        }
    }
}
