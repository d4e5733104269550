// Stand-in for the Octree library as the newer callers name it (fennoNor.telnezo.Octree): BoundsOctree and
// PointOctree over OcVector values, answering with sequences, box queries with arrays (over OctreeCore).
using System.Collections.Generic;
using fennoNor.telnezo.Octree.Data;
using global::Octree.Internal;

namespace fennoNor.telnezo.Octree
{
    /// <summary>
    /// A loose octree of items with bounds.
    /// </summary>
    public class BoundsOctree<T>
    {
        private readonly OctreeCore<T> core;

        public BoundsOctree(double initialWorldSize, OcVector initialWorldPos, double minNodeSize = 1, double loosenessVal = 1.2)
        {
            core = new OctreeCore<T>(initialWorldSize, initialWorldPos.X, initialWorldPos.Y, initialWorldPos.Z, minNodeSize, loosenessVal);
        }

        public int Count => core.Count;

        public void Add(T obj, BoundingBox objBounds) => core.Add(obj, objBounds.ToBox());

        public bool Remove(T obj) => core.Remove(obj);

        public bool Remove(T obj, BoundingBox objBounds) => core.Remove(obj, objBounds.ToBox());

        /// <summary>
        /// The items whose bounds meet checkBounds.
        /// </summary>
        public T[] GetColliding(BoundingBox checkBounds)
        {
            var result = new List<T>();
            core.GetColliding(result, checkBounds.ToBox());
            return result.ToArray();
        }

        /// <summary>
        /// The items whose bounds the ray meets within maxDistance (in units of its direction).
        /// </summary>
        public IEnumerable<T> GetColliding(Ray checkRay, double maxDistance = double.PositiveInfinity)
        {
            var result = new List<T>();
            core.GetColliding(result, checkRay.Origin.X, checkRay.Origin.Y, checkRay.Origin.Z,
                checkRay.Direction.X, checkRay.Direction.Y, checkRay.Direction.Z, maxDistance);
            return result;
        }

        public IEnumerable<T> GetAll()
        {
            var result = new List<T>();
            core.GetAll(result);
            return result;
        }
    }

    /// <summary>
    /// An octree of items at points.
    /// </summary>
    public class PointOctree<T>
    {
        private readonly OctreeCore<T> core;

        public PointOctree(double initialWorldSize, OcVector initialWorldPos, double minNodeSize)
        {
            core = new OctreeCore<T>(initialWorldSize, initialWorldPos.X, initialWorldPos.Y, initialWorldPos.Z, minNodeSize, 1.0);
        }

        public int Count => core.Count;

        public void Add(T obj, OcVector objPos) => core.Add(obj, new Box(objPos.X, objPos.Y, objPos.Z, objPos.X, objPos.Y, objPos.Z));

        public bool Remove(T obj) => core.Remove(obj);

        public bool Remove(T obj, OcVector objPos) => core.Remove(obj, new Box(objPos.X, objPos.Y, objPos.Z, objPos.X, objPos.Y, objPos.Z));

        /// <summary>
        /// The items at most maxDistance away from position.
        /// </summary>
        public IEnumerable<T> GetNearby(OcVector position, double maxDistance)
        {
            var result = new List<T>();
            core.GetNearby(result, position.X, position.Y, position.Z, maxDistance);
            return result;
        }

        public IEnumerable<T> GetAll()
        {
            var result = new List<T>();
            core.GetAll(result);
            return result;
        }
    }
}
