// Stand-in for the Octree library: the loose octree that both namespaces' BoundsOctree and PointOctree use.
// Items are kept with an axis-aligned box (a point is a box of size 0). A node holds up to NumObjectsAllowed
// items before it splits in eight; an item goes down into the child whose loose bounds (the child's cube
// stretched by the looseness) hold its whole box. The root grows toward an item that lies outside it.
using System;
using System.Collections.Generic;

namespace Octree.Internal
{
    internal struct Box
    {
        public double MinX, MinY, MinZ, MaxX, MaxY, MaxZ;

        public Box(double minX, double minY, double minZ, double maxX, double maxY, double maxZ)
        {
            MinX = minX; MinY = minY; MinZ = minZ;
            MaxX = maxX; MaxY = maxY; MaxZ = maxZ;
        }

        public static Box FromCenter(double cx, double cy, double cz, double size)
        {
            double h = size / 2;
            return new Box(cx - h, cy - h, cz - h, cx + h, cy + h, cz + h);
        }

        public bool Intersects(Box other)
        {
            return MinX <= other.MaxX && MaxX >= other.MinX
                && MinY <= other.MaxY && MaxY >= other.MinY
                && MinZ <= other.MaxZ && MaxZ >= other.MinZ;
        }

        public bool Contains(Box other)
        {
            return other.MinX >= MinX && other.MaxX <= MaxX
                && other.MinY >= MinY && other.MaxY <= MaxY
                && other.MinZ >= MinZ && other.MaxZ <= MaxZ;
        }

        /// <summary>
        /// Squared distance from a point to the box (0 inside).
        /// </summary>
        public double SqrDistance(double x, double y, double z)
        {
            double dx = Math.Max(Math.Max(MinX - x, 0), x - MaxX);
            double dy = Math.Max(Math.Max(MinY - y, 0), y - MaxY);
            double dz = Math.Max(Math.Max(MinZ - z, 0), z - MaxZ);
            return dx * dx + dy * dy + dz * dz;
        }

        /// <summary>
        /// Slab test: whether the ray meets the box at a distance (in units of the direction) from 0 to maxDistance.
        /// </summary>
        public bool IntersectsRay(double ox, double oy, double oz, double dx, double dy, double dz, double maxDistance, out double distance)
        {
            double near = 0, far = double.PositiveInfinity;
            distance = 0;
            if (!Slab(ox, dx, MinX, MaxX, ref near, ref far) || !Slab(oy, dy, MinY, MaxY, ref near, ref far) || !Slab(oz, dz, MinZ, MaxZ, ref near, ref far))
                return false;
            distance = near;
            return near <= maxDistance;
        }

        private static bool Slab(double origin, double direction, double min, double max, ref double near, ref double far)
        {
            if (direction == 0)
                return origin >= min && origin <= max;
            double t1 = (min - origin) / direction;
            double t2 = (max - origin) / direction;
            if (t1 > t2)
            {
                double t = t1; t1 = t2; t2 = t;
            }
            if (double.IsNaN(t1) || double.IsNaN(t2))
                return false;
            near = Math.Max(near, t1);
            far = Math.Min(far, t2);
            return near <= far;
        }
    }

    internal class OctreeCore<T>
    {
        private const int NumObjectsAllowed = 8;
        private const int MaxGrowAttempts = 40;

        private readonly double minSize;
        private readonly double looseness;
        private Node root;

        public OctreeCore(double initialSize, double cx, double cy, double cz, double minNodeSize, double loosenessVal)
        {
            if (double.IsNaN(initialSize) || initialSize <= 0)
                initialSize = 1;
            if (minNodeSize > initialSize)
                minNodeSize = initialSize;
            minSize = minNodeSize > 0 ? minNodeSize : initialSize / 1024;
            looseness = Math.Min(Math.Max(loosenessVal, 1.0), 2.0);
            root = new Node(this, initialSize, cx, cy, cz);
        }

        public int Count { get; private set; }

        public void Add(T obj, Box box)
        {
            int attempts = 0;
            while (!root.LooseBounds.Contains(box))
            {
                // The real Octree library behaves differently when an item lies too far outside
                // the root. It logs an error and returns without adding the item or changing
                // Count. This stub instead throws InvalidOperationException once the grow attempts
                // exceed MaxGrowAttempts.
                if (++attempts > MaxGrowAttempts)
                    throw new InvalidOperationException("The octree could not grow far enough to hold the item.");
                Grow(box);
            }
            root.Add(obj, box);
            Count++;
        }

        public bool Remove(T obj)
        {
            if (!root.Remove(obj, null))
                return false;
            // This stub only lowers Count after a removal and never shrinks the root. The real
            // Octree library's Remove also tries to shrink the root back toward its initial size
            // once an item is removed.
            Count--;
            return true;
        }

        public bool Remove(T obj, Box box)
        {
            if (!root.Remove(obj, box))
                return false;
            Count--;
            return true;
        }

        public void GetColliding(List<T> result, Box box)
        {
            root.GetColliding(result, box);
        }

        public void GetColliding(List<T> result, double ox, double oy, double oz, double dx, double dy, double dz, double maxDistance)
        {
            root.GetColliding(result, ox, oy, oz, dx, dy, dz, maxDistance);
        }

        public void GetNearby(List<T> result, double x, double y, double z, double maxDistance)
        {
            root.GetNearby(result, x, y, z, maxDistance * maxDistance);
        }

        public void GetAll(List<T> result)
        {
            root.GetAll(result);
        }

        /// <summary>
        /// Doubles the root toward the box: the old root becomes one of the eight children of the new one.
        /// </summary>
        private void Grow(Box box)
        {
            double half = root.Length / 2;
            double bx = (box.MinX + box.MaxX) / 2, by = (box.MinY + box.MaxY) / 2, bz = (box.MinZ + box.MaxZ) / 2;
            int xDir = bx >= root.CenterX ? 1 : -1;
            int yDir = by >= root.CenterY ? 1 : -1;
            int zDir = bz >= root.CenterZ ? 1 : -1;
            Node oldRoot = root;
            var newRoot = new Node(this, oldRoot.Length * 2, oldRoot.CenterX + xDir * half, oldRoot.CenterY + yDir * half, oldRoot.CenterZ + zDir * half);
            if (oldRoot.HasAny)
            {
                newRoot.Split();
                int index = newRoot.BestChild(oldRoot.CenterX, oldRoot.CenterY, oldRoot.CenterZ);
                newRoot.Children[index] = oldRoot;
            }
            root = newRoot;
        }

        private class Node
        {
            private readonly OctreeCore<T> tree;
            private readonly List<KeyValuePair<T, Box>> items = new List<KeyValuePair<T, Box>>();

            public Node(OctreeCore<T> tree, double length, double cx, double cy, double cz)
            {
                this.tree = tree;
                Length = length;
                CenterX = cx; CenterY = cy; CenterZ = cz;
                Bounds = Box.FromCenter(cx, cy, cz, length);
                LooseBounds = Box.FromCenter(cx, cy, cz, length * tree.looseness);
            }

            public double Length { get; }
            public double CenterX { get; }
            public double CenterY { get; }
            public double CenterZ { get; }
            public Box Bounds { get; }
            public Box LooseBounds { get; }
            public Node[] Children { get; private set; }

            public bool HasAny
            {
                get
                {
                    if (items.Count > 0)
                        return true;
                    if (Children != null)
                        foreach (Node child in Children)
                            if (child.HasAny)
                                return true;
                    return false;
                }
            }

            public void Add(T obj, Box box)
            {
                if (Children == null)
                {
                    if (items.Count < NumObjectsAllowed || Length / 2 < tree.minSize)
                    {
                        items.Add(new KeyValuePair<T, Box>(obj, box));
                        return;
                    }
                    Split();
                    // Hand on the items that fit wholly into a child.
                    for (int i = items.Count - 1; i >= 0; i--)
                    {
                        Node target = Children[BestChild(items[i].Value)];
                        if (target.LooseBounds.Contains(items[i].Value))
                        {
                            target.Add(items[i].Key, items[i].Value);
                            items.RemoveAt(i);
                        }
                    }
                }
                Node child = Children[BestChild(box)];
                if (child.LooseBounds.Contains(box))
                    child.Add(obj, box);
                else
                    items.Add(new KeyValuePair<T, Box>(obj, box));
            }

            public void Split()
            {
                double quarter = Length / 4, half = Length / 2;
                Children = new Node[8];
                for (int i = 0; i < 8; i++)
                {
                    double x = CenterX + ((i & 1) != 0 ? quarter : -quarter);
                    double y = CenterY + ((i & 2) != 0 ? quarter : -quarter);
                    double z = CenterZ + ((i & 4) != 0 ? quarter : -quarter);
                    Children[i] = new Node(tree, half, x, y, z);
                }
            }

            public int BestChild(double x, double y, double z)
            {
                return (x >= CenterX ? 1 : 0) | (y >= CenterY ? 2 : 0) | (z >= CenterZ ? 4 : 0);
            }

            private int BestChild(Box box)
            {
                return BestChild((box.MinX + box.MaxX) / 2, (box.MinY + box.MaxY) / 2, (box.MinZ + box.MaxZ) / 2);
            }

            public bool Remove(T obj, Box? box)
            {
                if (box.HasValue && !LooseBounds.Intersects(box.Value))
                    return false;
                EqualityComparer<T> comparer = EqualityComparer<T>.Default;
                for (int i = 0; i < items.Count; i++)
                {
                    if (comparer.Equals(items[i].Key, obj))
                    {
                        items.RemoveAt(i);
                        return true;
                    }
                }
                if (Children != null)
                {
                    foreach (Node child in Children)
                    {
                        if (child.Remove(obj, box))
                        {
                            // This stub drops a node's children only when nothing is left anywhere
                            // below it, so a split node can stay split with few items. The real
                            // Octree library merges the children back into their parent once their
                            // items together fit within the node's item limit.
                            if (!HasAny)
                                Children = null;
                            return true;
                        }
                    }
                }
                return false;
            }

            public void GetColliding(List<T> result, Box box)
            {
                if (!LooseBounds.Intersects(box))
                    return;
                foreach (KeyValuePair<T, Box> item in items)
                    if (item.Value.Intersects(box))
                        result.Add(item.Key);
                if (Children != null)
                    foreach (Node child in Children)
                        child.GetColliding(result, box);
            }

            public void GetColliding(List<T> result, double ox, double oy, double oz, double dx, double dy, double dz, double maxDistance)
            {
                if (!LooseBounds.IntersectsRay(ox, oy, oz, dx, dy, dz, maxDistance, out _))
                    return;
                foreach (KeyValuePair<T, Box> item in items)
                    if (item.Value.IntersectsRay(ox, oy, oz, dx, dy, dz, maxDistance, out _))
                        result.Add(item.Key);
                if (Children != null)
                    foreach (Node child in Children)
                        child.GetColliding(result, ox, oy, oz, dx, dy, dz, maxDistance);
            }

            public void GetNearby(List<T> result, double x, double y, double z, double sqrMaxDistance)
            {
                if (LooseBounds.SqrDistance(x, y, z) > sqrMaxDistance)
                    return;
                foreach (KeyValuePair<T, Box> item in items)
                    if (item.Value.SqrDistance(x, y, z) <= sqrMaxDistance)
                        result.Add(item.Key);
                if (Children != null)
                    foreach (Node child in Children)
                        child.GetNearby(result, x, y, z, sqrMaxDistance);
            }

            public void GetAll(List<T> result)
            {
                foreach (KeyValuePair<T, Box> item in items)
                    result.Add(item.Key);
                if (Children != null)
                    foreach (Node child in Children)
                        child.GetAll(result);
            }
        }
    }
}
