using System.Collections.Generic;
using System.Linq;
using valtenia.VectorGeometry;
using solsaBex;
using solvino.drareTra;
using fennoNor.telnezo.Octree.Data;

namespace solvino.zalroRia
{
    public static partial class LineOffsetTriangulator
    {
        /// <summary>
        /// Octree of points in which every new point is matched against the points already held:
        /// one closer than the snapping distance stands for it. The smallest node size is the
        /// snapping distance.
        /// </summary>
        public sealed partial class PointSnappingTree
        {
            public PointSnappingTree(double initialWorldSize, OcVector initialWorldPosition, double minimalNodeSize)
                : base(initialWorldSize, initialWorldPosition, minimalNodeSize)
            {
                InitialWorldSize = initialWorldSize;
                WorldPosition = initialWorldPosition;
                MinimalNodeSize = minimalNodeSize;
            }

            public PointSnappingTree(double initialWorldSize, InterfacePointBase initialWorldPosition, double snappingDistance)
                : this(initialWorldSize, initialWorldPosition.ToOctreePoint(), snappingDistance)
            {
            }

            /// <summary>
            /// Snaps with the absolute epsilon in force when the tree is made.
            /// </summary>
            public PointSnappingTree(double initialWorldSize, InterfacePointBase initialWorldPosition)
                : this(initialWorldSize, initialWorldPosition, Global.AbsoluteEpsilon)
            {
            }

            /// <summary>
            /// An empty tree with the size and snapping distance of the other one, around the given
            /// point (around the other tree's position when the point is null).
            /// </summary>
            public PointSnappingTree(PointSnappingTree other, InterfacePointBase initialWorldPosition)
                : this(other.InitialWorldSize, initialWorldPosition?.ToOctreePoint() ?? other.WorldPosition, other.MinimalNodeSize)
            {
            }

            public double InitialWorldSize { get; }

            public OcVector WorldPosition { get; }

            public double MinimalNodeSize { get; }

            public double SnappingDistance => MinimalNodeSize;

            /// <summary>
            /// False when a point within the snapping distance is already held; the point is then
            /// not added.
            /// </summary>
            public bool Add(Point point)
            {
                if (FindNearest(point) != null)
                    return false;
                Add(point, point.ToOctreePoint());
                return true;
            }

            public void AddRange(IEnumerable<Point> points)
            {
                foreach (Point point in points)
                    Add(point);
            }

            /// <summary>
            /// The held point within the snapping distance, else the given point (or a copy of it
            /// with copyAdd), which is added.
            /// </summary>
            public Point GetOrAdd(Point point, bool copyAdd = false)
            {
                Point found = FindNearest(point);
                if (found != null)
                    return found;
                Point added = copyAdd ? point.DeepCopy() : point;
                Add(added, added.ToOctreePoint());
                return added;
            }

            public Point Snap(Point point)
            {
                return GetOrAdd(point);
            }

            /// <summary>
            /// Moves the point onto the held point it snaps to; the point object stays the same.
            /// </summary>
            public Point SnapPointCoordinates(Point point)
            {
                Point snapped = GetOrAdd(point, true);
                point.X = snapped.X;
                point.Y = snapped.Y;
                point.Z = snapped.Z;
                return point;
            }

            public Triangle SnapPointCoordinates(Triangle triangle)
            {
                foreach (Point point in triangle.Points.ToList())
                    SnapPointCoordinates(point);
                return triangle;
            }

            /// <summary>
            /// Moves the edge's points onto the held points; the point objects stay the same.
            /// </summary>
            public void SnapPoints<TEdge>(ref TEdge edge)
                where TEdge : IEdge
            {
                foreach (Point point in edge.Points.ToList())
                    SnapPointCoordinates(point);
            }

            /// <summary>
            /// Moves the points where the cut meets the triangles' edges onto the held points.
            /// </summary>
            public void SnapPoints(TriangleIntersectionInfo info)
            {
                foreach (var edgeInfo in info.FromT1.Concat(info.FromT2).Where(i => i != null))
                    foreach (Point point in edgeInfo.Points)
                        SnapPointCoordinates(point);
            }

            /// <summary>
            /// Replaces the edge's points by the held points, so edges that meet share one point
            /// object.
            /// </summary>
            public void SnapPointsByRef(ref Edge edge)
            {
                edge.StartPoint = GetOrAdd(edge.StartPoint);
                edge.EndPoint = GetOrAdd(edge.EndPoint);
            }

            /// <summary>
            /// Replaces the triangle's corners by the held points.
            /// </summary>
            public void SnapPointsByRef(ref Triangle triangle)
            {
                for (int i = 0; i < 3; i++)
                    triangle[i] = GetOrAdd(triangle[i]);
            }

            /// <summary>
            /// The points of the tree within the snapping distance of the given one.
            /// </summary>
            public Point[] GetNearby(Point point)
            {
                return GetNearby(point.ToOctreePoint(), SnappingDistance)
                    .Where(p => p.DistanceTo(point) <= SnappingDistance)
                    .ToArray();
            }

            private Point FindNearest(Point point)
            {
                return GetNearby(point.ToOctreePoint(), SnappingDistance)
                    .Where(p => p.DistanceTo(point) <= SnappingDistance)
                    .OrderBy(p => p.DistanceTo(point))
                    .FirstOrDefault();
            }
        }
    }
}
