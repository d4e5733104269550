using System;
using System.Collections.Generic;
using System.Linq;

using valtenia.VectorGeometry;

namespace valtenia.ComputationalGeometry
{
	/// <summary>
	/// Rebuilds a surface from given edges by an advancing front: every edge with fewer than two
	/// triangles gets the triangle to one of the nearest points with the smallest circumradius,
	/// and the new edges join the front. A closed surface has each edge in exactly two triangles.
	/// </summary>
	public class SurfaceReconstructor
	{
		private readonly List<Point> _points = new List<Point>();
		private readonly List<Tuple<int, int>> _edges = new List<Tuple<int, int>>();
		private readonly List<Triangle> _triangles = new List<Triangle>();
		private readonly Dictionary<Tuple<int, int>, int> _edgeUse = new Dictionary<Tuple<int, int>, int>();

		public SurfaceReconstructor(List<Edge> edges)
		{
			Dictionary<Point, int> index = new Dictionary<Point, int>(Point.ExactPointEquality);
			foreach (Edge edge in edges)
			{
				int a = IndexOf(index, edge.StartPoint), b = IndexOf(index, edge.EndPoint);
				if (a != b)
					_edges.Add(Key(a, b));
			}
		}

		private int IndexOf(Dictionary<Point, int> index, Point point)
		{
			int i;
			if (!index.TryGetValue(point, out i))
			{
				i = _points.Count;
				index.Add(point, i);
				_points.Add(point);
			}
			return i;
		}

		private static Tuple<int, int> Key(int a, int b)
		{
			return a < b ? Tuple.Create(a, b) : Tuple.Create(b, a);
		}

		private int Use(int a, int b)
		{
			int n;
			_edgeUse.TryGetValue(Key(a, b), out n);
			return n;
		}

		/// <summary>
		/// Builds the triangles; each front edge looks at its <paramref name="neighbours"/> nearest
		/// points (at least 3).
		/// </summary>
		public void ReconstructSurface(int neighbours)
		{
			_triangles.Clear();
			_edgeUse.Clear();
			HashSet<Tuple<int, int, int>> made = new HashSet<Tuple<int, int, int>>();
			Queue<Tuple<int, int>> front = new Queue<Tuple<int, int>>(_edges.Distinct());
			int k = Math.Max(3, neighbours);

			while (front.Count > 0)
			{
				Tuple<int, int> e = front.Dequeue();
				int a = e.Item1, b = e.Item2;
				if (Use(a, b) >= 2)
					continue;
				Point mid = new Point((_points[a].X + _points[b].X) / 2, (_points[a].Y + _points[b].Y) / 2, (_points[a].Z + _points[b].Z) / 2);
				IEnumerable<int> candidates = Enumerable.Range(0, _points.Count)
					.Where(c => c != a && c != b)
					.OrderBy(c => _points[c].DistanceTo(mid))
					.Take(k);

				int best = -1;
				double bestRadius = double.MaxValue;
				foreach (int c in candidates)
				{
					if (Use(a, c) >= 2 || Use(b, c) >= 2 || made.Contains(TriKey(a, b, c)))
						continue;
					Triangle t = new Triangle(_points[a], _points[b], _points[c]);
					double doubleArea = t.GetDoubleArea();
					if (doubleArea < 1e-12)
						continue;
					double radius = _points[a].DistanceTo(_points[b]) * _points[b].DistanceTo(_points[c]) * _points[c].DistanceTo(_points[a]) / (2 * doubleArea);
					if (radius < bestRadius)
					{
						bestRadius = radius;
						best = c;
					}
				}
				if (best < 0)
					continue;

				made.Add(TriKey(a, b, best));
				_triangles.Add(new Triangle(_points[a], _points[b], _points[best]));
				foreach (Tuple<int, int> side in new[] { Key(a, b), Key(b, best), Key(best, a) })
				{
					_edgeUse[side] = Use(side.Item1, side.Item2) + 1;
					if (_edgeUse[side] < 2)
						front.Enqueue(side);
				}
			}
		}

		private static Tuple<int, int, int> TriKey(int a, int b, int c)
		{
			int[] s = new[] { a, b, c }.OrderBy(i => i).ToArray();
			return Tuple.Create(s[0], s[1], s[2]);
		}

		/// <summary>
		/// The triangles of the last reconstruction; <paramref name="errorcode"/> is the number of
		/// edges that lie in only one triangle (0 for a closed surface).
		/// </summary>
		public List<Triangle> GetSurfaceAsTriangleList(ref int errorcode)
		{
			errorcode = _edgeUse.Values.Count(n => n < 2);
			return _triangles.ToList();
		}
	}
}
