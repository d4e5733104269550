using System.Collections.Generic;
using System.Linq;
using valtenia.VectorGeometry;

namespace lorsaTra.Basis.Filter.Util
{
    /// <summary>
    /// Splits triangles into connected bodies.
    /// </summary>
    public static class TriangleGroupingExtensions
    {
        /// <summary>
        /// Triangles that share a corner (equal by pointComparer), directly or through other
        /// triangles, form one group; each group is returned once, in the order of its first triangle.
        /// </summary>
        public static IEnumerable<List<Triangle>> GroupTriangles(this IEnumerable<Triangle> triangles, IEqualityComparer<Point> pointComparer)
        {
            var list = triangles.ToList();
            var parent = Enumerable.Range(0, list.Count).ToArray();
            int Find(int i) { while (parent[i] != i) i = parent[i] = parent[parent[i]]; return i; }

            // The first triangle seen at a corner is the one every later triangle there joins.
            var firstAtPoint = new Dictionary<Point, int>(pointComparer);
            for (int i = 0; i < list.Count; i++)
            {
                foreach (var p in list[i].Points)
                {
                    if (firstAtPoint.TryGetValue(p, out int j))
                        parent[Find(i)] = Find(j);
                    else
                        firstAtPoint[p] = i;
                }
            }
            return Enumerable.Range(0, list.Count).GroupBy(Find).Select(g => g.Select(i => list[i]).ToList());
        }
    }
}
