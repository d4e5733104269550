// Stand-in for the Octree library under its namespace Octree: Point and BoundingBox values and the
// BoundsOctree / PointOctree that keep items for spatial queries (over OctreeCore).
using System;
using System.Collections.Generic;
using Octree.Internal;

namespace Octree
{
    public struct Point
    {
        public double X;
        public double Y;
        public double Z;

        public Point(double x, double y, double z)
        {
            X = x; Y = y; Z = z;
        }

        public static Point operator +(Point a, Point b) => new Point(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static Point operator -(Point a, Point b) => new Point(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static Point operator *(Point a, double d) => new Point(a.X * d, a.Y * d, a.Z * d);
        public static Point operator /(Point a, double d) => new Point(a.X / d, a.Y / d, a.Z / d);

        public override string ToString() => $"({X}, {Y}, {Z})";
    }

    /// <summary>
    /// An axis-aligned box given by its center and half size (Extents).
    /// </summary>
    public struct BoundingBox
    {
        public Point Center;
        public Point Extents;

        public BoundingBox(Point center, Point size)
        {
            Center = center;
            Extents = size * 0.5;
        }

        public Point Size
        {
            get { return Extents * 2; }
            set { Extents = value * 0.5; }
        }

        public Point Min
        {
            get { return Center - Extents; }
            set { SetMinMax(value, Max); }
        }

        public Point Max
        {
            get { return Center + Extents; }
            set { SetMinMax(Min, value); }
        }

        public void SetMinMax(Point min, Point max)
        {
            Extents = (max - min) * 0.5;
            Center = min + Extents;
        }

        public void Encapsulate(Point point)
        {
            Point min = Min, max = Max;
            SetMinMax(new Point(Math.Min(min.X, point.X), Math.Min(min.Y, point.Y), Math.Min(min.Z, point.Z)),
                      new Point(Math.Max(max.X, point.X), Math.Max(max.Y, point.Y), Math.Max(max.Z, point.Z)));
        }

        public void Encapsulate(BoundingBox box)
        {
            Encapsulate(box.Min);
            Encapsulate(box.Max);
        }

        public void Expand(double amount)
        {
            amount *= 0.5;
            Extents = Extents + new Point(amount, amount, amount);
        }

        public bool Intersects(BoundingBox box) => ToBox().Intersects(box.ToBox());

        public bool Contains(Point point) => ToBox().SqrDistance(point.X, point.Y, point.Z) == 0;

        internal Box ToBox()
        {
            Point min = Min, max = Max;
            return new Box(min.X, min.Y, min.Z, max.X, max.Y, max.Z);
        }

        public override string ToString() => $"Center {Center}, Extents {Extents}";
    }

    /// <summary>
    /// A loose octree of items with bounds.
    /// </summary>
    public class BoundsOctree<T>
    {
        private readonly OctreeCore<T> core;

        public BoundsOctree(double initialWorldSize, Point initialWorldPos, double minNodeSize, double loosenessVal)
        {
            core = new OctreeCore<T>(initialWorldSize, initialWorldPos.X, initialWorldPos.Y, initialWorldPos.Z, minNodeSize, loosenessVal);
        }

        public int Count => core.Count;

        public void Add(T obj, BoundingBox objBounds) => core.Add(obj, objBounds.ToBox());

        public bool Remove(T obj) => core.Remove(obj);

        public bool Remove(T obj, BoundingBox objBounds) => core.Remove(obj, objBounds.ToBox());

        /// <summary>
        /// Adds to collidingWith the items whose bounds meet checkBounds.
        /// </summary>
        public void GetColliding(List<T> collidingWith, BoundingBox checkBounds) => core.GetColliding(collidingWith, checkBounds.ToBox());

    }

    /// <summary>
    /// An octree of items at points.
    /// </summary>
    public class PointOctree<T>
    {
        private readonly OctreeCore<T> core;

        public PointOctree(double initialWorldSize, Point initialWorldPos, double minNodeSize)
        {
            core = new OctreeCore<T>(initialWorldSize, initialWorldPos.X, initialWorldPos.Y, initialWorldPos.Z, minNodeSize, 1.0);
        }

        public int Count => core.Count;

        public void Add(T obj, Point objPos) => core.Add(obj, new Box(objPos.X, objPos.Y, objPos.Z, objPos.X, objPos.Y, objPos.Z));

        public bool Remove(T obj) => core.Remove(obj);

        public bool Remove(T obj, Point objPos) => core.Remove(obj, new Box(objPos.X, objPos.Y, objPos.Z, objPos.X, objPos.Y, objPos.Z));

        /// <summary>
        /// The items at most maxDistance away from position.
        /// </summary>
        public T[] GetNearby(Point position, double maxDistance)
        {
            var result = new List<T>();
            core.GetNearby(result, position.X, position.Y, position.Z, maxDistance);
            return result.ToArray();
        }

        public ICollection<T> GetAll()
        {
            var result = new List<T>();
            core.GetAll(result);
            return result;
        }
    }
}
