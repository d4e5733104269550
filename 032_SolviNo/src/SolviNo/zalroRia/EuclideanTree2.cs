using System.Collections.Generic;
using System.Linq;
using fennoNor.telnezo.Octree;
using solvino.drareTra;
using valtenia.VectorGeometry;

namespace solvino.zalroRia
{
    /// <summary>
    /// Nearest-neighbour lookup of points by their distance in space. Only points within
    /// SearchRadiusUpperBound of the searched place are found.
    /// </summary>
    public sealed class EuclideanTree2<T> where T : Point
    {
        private readonly List<T> _points = new List<T>();
        private PointOctree<T> _tree;

        /// <param name="dimensions">Number of coordinates compared; the points are compared in space (3).</param>
        public EuclideanTree2(int dimensions)
        {
        }

        public double SearchRadiusUpperBound { get; set; } = double.PositiveInfinity;

        public void BulkAdd(T point)
        {
            _points.Add(point);
            _tree = null;
        }

        /// <summary>
        /// Up to count points, nearest first.
        /// </summary>
        public T[] NearestNeighbor(Point point, int count)
        {
            IEnumerable<T> candidates = _points;
            if (!double.IsInfinity(SearchRadiusUpperBound) && _points.Count > 0)
            {
                if (_tree == null)
                {
                    // The tree is built once all points are added, sized to their extent.
                    double size = _points.Max(p => p.DistanceTo(_points[0])) * 2 + SearchRadiusUpperBound;
                    _tree = new PointOctree<T>(size, _points[0].ToOctreePoint(), SearchRadiusUpperBound);
                    foreach (T p in _points)
                        _tree.Add(p, p.ToOctreePoint());
                }
                candidates = _tree.GetNearby(point.ToOctreePoint(), SearchRadiusUpperBound);
            }
            return candidates.Where(p => p.DistanceTo(point) <= SearchRadiusUpperBound)
                .OrderBy(p => p.DistanceTo(point))
                .Take(count)
                .ToArray();
        }
    }
}
