using System.Collections.Generic;
using System.Linq;
using valtenia.VectorGeometry;

namespace valtenia.ComputationalGeometry
{
    /// <summary>
    /// Convex hull of points in plan view (monotone chain with exact orientation tests). Vertices run
    /// counterclockwise from the lowest-left point, without points inside hull edges.
    /// </summary>
    public class ConvexHull2d
    {
        private List<Point> _vertices = new List<Point>();

        public ConvexHull2d(IEnumerable<Point> points)
        {
            List<Point> sorted = points.Where(p => p != null)
                .OrderBy(p => p.X).ThenBy(p => p.Y)
                .ToList();
            // Repeats in X and Y are left out.
            List<Point> distinct = new List<Point>();
            foreach (Point p in sorted)
            {
                if (distinct.Count == 0 || distinct[distinct.Count - 1].X != p.X || distinct[distinct.Count - 1].Y != p.Y)
                {
                    distinct.Add(p);
                }
            }
            if (distinct.Count < 3)
            {
                _vertices = distinct;
                return;
            }
            List<Point> hull = new List<Point>();
            foreach (Point p in distinct)
            {
                while (hull.Count >= 2 && Predicate.Orient2d_exact(hull[hull.Count - 2], hull[hull.Count - 1], p) <= 0.0)
                {
                    hull.RemoveAt(hull.Count - 1);
                }
                hull.Add(p);
            }
            int lowerCount = hull.Count + 1;
            for (int i = distinct.Count - 2; i >= 0; i--)
            {
                Point p = distinct[i];
                while (hull.Count >= lowerCount && Predicate.Orient2d_exact(hull[hull.Count - 2], hull[hull.Count - 1], p) <= 0.0)
                {
                    hull.RemoveAt(hull.Count - 1);
                }
                hull.Add(p);
            }
            // The last point repeats the first.
            hull.RemoveAt(hull.Count - 1);
            _vertices = hull;
        }

        public List<Point> Vertices
        {
            get { return _vertices; }
        }
    }
}
