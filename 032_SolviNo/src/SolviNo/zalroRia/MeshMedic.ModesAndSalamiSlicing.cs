/*
 * Declares mesh-repair mode flags, a prompt interface and an elevation-relation enum next to two
 * triangulation routines. CutTriangulationBySalamiSlices measures the mesh extent along an axis
 * and two perpendicular directions, builds a slab of two opposed cut triangles at the low corner,
 * and steps that slab along the axis. At each step it yields the triangles kept by TriangleCut, or
 * by a vertex-in-slab test when the cut gives nothing. SplitListBasedOnConnectedVertex groups
 * triangles into pieces joined by shared edges, using an edge dictionary that a breadth-first walk
 * empties as it goes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using valtenia.VectorGeometry;
using solvino.zalroRia.TriangleCutOperation;
using ObreDex;
using fennoNor;
using drareTra;
using lorlaZa;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_Extensions.Generic;
using zalroRia;

namespace solvino.zalroRia
{
    public static partial class MeshMedic
    {
        /// <summary>
        /// Each single mode is its own bit, so modes combine with |; All is the union of the six
        /// single modes.
        /// </summary>
        [Flags]
        public enum MedicModes
        {
            [Display(Name = "Keine")]
            None = 0,
            [Display(Name = "Duplikate entfernen")]
            RemoveDuplicates = 1,
            [Display(Name = "Kolinear entfernen")]
            RemoveColinear = 1 << 1,
            [Display(Name = "Randpunkte ergänzen")]
            InsertSelfIntersectingBorderPoints = 1 << 2,
            [Display(Name = "Einfache Löcher schließen")]
            CloseSimpleHoles = 1 << 3,
            [Display(Name = "Große Löcher schließen")]
            CloseComplexHoles = 1 << 4,
            [Display(Name = "Orientierung prüfen")]
            FixOrientation = 1 << 5,
            [Display(Name = "Alle")]
            All = RemoveDuplicates | RemoveColinear | InsertSelfIntersectingBorderPoints | CloseSimpleHoles | CloseComplexHoles | FixOrientation,
        }
        
        public interface IUserPromter
        {
            bool AcquirePermission(string caption, string text);
            void Notify(string caption, string text);
        }
        
        public enum ElevationRelations
        {
            AllAbove = 0,
            AllBelow = 1,
            Mixed = 2,
            NoResult = 3
        }

        public static IEnumerable<(IReadOnlyList<Triangle> projectedTriangulation, double startElevation, double endElevation)>
            CutTriangulationBySalamiSlices(IReadOnlyList<Triangle> triangulation, SalamiCutOptions options, Action<(double elevationFrom, double elevationTo, int current, int total)> progressCallback)
		{
			// Because this is an iterator, the null check throws on the first MoveNext, not at the
			// call; an empty list yields nothing.
			if (triangulation == null) { throw new ArgumentNullException(nameof(triangulation)); }
			if (triangulation.Count == 0) { yield break; }
			var orig = triangulation[0].Vertex1;

			var axis = options.AxisVector;
			var perpendicular1 = options.Perpendicular1;
			var perpendicular2 = options.Perpendicular2;

			// All three planes pass through the first vertex, so every signed distance below is
			// relative to that vertex.
			var axisPlane = new Plane(orig, axis);
			var perpendicular1Plane = new Plane(orig, perpendicular1);
			var perpendicular2Plane = new Plane(orig, perpendicular2);

			var offsetAxis = double.PositiveInfinity;
			var offsetPerpendicular1 = double.PositiveInfinity;
			var offsetPerpendicular2 = double.PositiveInfinity;
			var range1 = double.NegativeInfinity;
			var range2 = double.NegativeInfinity;
			var range3 = double.NegativeInfinity;
			// After this loop the offset variables hold the minimum and the range variables the
			// maximum signed distance per direction; axis distances from -2 to 8 give offsetAxis
			// -2 and range1 8.
			foreach (var triangle in triangulation)
			{
				foreach (var point in triangle.Points)
				{
					double axisDist = SignedDistance(axisPlane, point);
					double perpendicular1Dist = SignedDistance(perpendicular1Plane, point);
					double perpendicular2Dist = SignedDistance(perpendicular2Plane, point);
					range1 = Math.Max(range1, axisDist);
					offsetAxis = Math.Min(offsetAxis, axisDist);
					range2 = Math.Max(range2, perpendicular1Dist);
					offsetPerpendicular1 = Math.Min(offsetPerpendicular1, perpendicular1Dist);
					range3 = Math.Max(range3, perpendicular2Dist);
					offsetPerpendicular2 = Math.Min(offsetPerpendicular2, perpendicular2Dist);
				}
			}

			// The corner sits at the minimum along the axis and both perpendiculars, so the slab
			// starts at the low end of the mesh.
			var shiftCornerPoint = orig + options.AxisVector * offsetAxis;
			shiftCornerPoint += perpendicular1 * offsetPerpendicular1;
			shiftCornerPoint += perpendicular2 * offsetPerpendicular2;
			var bordaryDist = 0.5;

			var delta = 0.0;

			// Absolute snaps the corner to multiples of Distance by dividing, rounding and
			// multiplying, steps it back once along the signed axis, and widens the border by
			// Distance; delta keeps the axis gap between the snapped plane and the unsnapped
			// corner so the cut count still reaches the top.
			if (options.Absolute)
			{
				var origPoint = shiftCornerPoint.DeepCopy();

				bordaryDist += options.Distance;
				shiftCornerPoint /= options.Distance;
				shiftCornerPoint.Round();
				shiftCornerPoint -= options.AxisVector.GetSignedVector();
				shiftCornerPoint *= options.Distance;
				delta = new Plane(shiftCornerPoint, options.AxisVector).DistanceTo(origPoint).Abs();
			}
            

			// The legs run twice each perpendicular extent plus the border, so the hypotenuse
			// passes beyond the extent rectangle and the triangle covers the whole footprint.
			var baseCutTriangle = new Triangle(
				shiftCornerPoint
				+ perpendicular1 * ((range2 - offsetPerpendicular1) * 2 + bordaryDist)
				+ perpendicular2 * bordaryDist,
				shiftCornerPoint - perpendicular1 * bordaryDist - perpendicular2 * bordaryDist,
				shiftCornerPoint + perpendicular2 * ((range3 - offsetPerpendicular2) * 2 + bordaryDist)
				+ perpendicular1 * bordaryDist, checkDegenerate: true);
			var baseCutTriangleCenter = baseCutTriangle.Center;
			// Each vertex is pushed out from the centroid to 1.25 times its old distance,
			// enlarging the triangle by a quarter.
			for (int i = 0; i < 3; i++)
            {
				var p = (baseCutTriangle[i] - baseCutTriangleCenter).ToVector3d();
				baseCutTriangle[i] = baseCutTriangleCenter + p.Normalize() * 1.25 * p.Norm;
            }
			IReadOnlyList<Triangle> baseCutResult = triangulation;

			var tc1 = new TriangulationContainer();
			tc1.ApplyData(baseCutResult);
			var tc2 = new TriangulationContainer();
			// The copy moved Distance along the axis has its winding flipped, so tc2 holds two
			// opposed faces Distance apart.
			tc2.ApplyData(new[] { baseCutTriangle, baseCutTriangle.Move(options.AxisVector * options.Distance).With(t => t.InvertNormalVectorByVertexSwitching()) });

			// With offsetAxis 0, range1 10, Distance 3 and delta 0 this gives ceil(10/3)+1 = 5
			// slices.
			var cuts = (int)Math.Ceiling(((range1 - (offsetAxis - delta))) / options.Distance) + 1;

			var optionsTriangleCutOptions = options.TriangleCutOptions;

			for (int i = 0; i < cuts; i++)
			{
				// Elevations count from zero in Distance steps from the slab start, not in mesh
				// coordinates.
				var lastElevation = i * options.Distance;
				var nextElevation = (i + 1) * options.Distance;

				progressCallback?.Invoke((lastElevation, nextElevation, i, cuts));
				// tc1 always holds the full input and is cut afresh each step; only tc2 moves, and
				// baseCutResult is output only.
				if (TriangleCut.TryCreateCut(tc2, tc1, optionsTriangleCutOptions, string.Empty, out var result) &&
					options.GetResult(result).Any())
				{
					baseCutResult = options.GetResult(result);
					yield return (baseCutResult, lastElevation, nextElevation);
				}
				else
				{
					// The first two triangles of tc2 are taken as the two slab faces.
					var planes = tc2
						.EnumerateAllTriangles()
						.Select(t => new Plane(t.Vertex1, t.NormalVector))
						.ToList();
					var filteredTriangles = new List<Triangle>();
					foreach (var triangle in tc1.EnumerateAllTriangles())
					{
						var count = 0;

						// A vertex counts when it lies on the segment between the two plane hits
						// of the axis line through it; the first miss stops the loop, so count
						// reaches 3 only when all vertices are inside.
						foreach (var point in triangle.Points)
						{

							var line = new Line(point, options.AxisVector);
							var p1 = planes[0].Intersect3d(line);
							var p2 = planes[1].Intersect3d(line);

							if (new Edge(p1, p2).Contains(point))
							{
								count++;
							}
							else
							{
								break;
							}
						}

						if (count == 3) { filteredTriangles.Add(triangle); }
					}

					baseCutResult = filteredTriangles.AsReadOnly();
					// Empty slices are skipped here as in the cut branch, so every yielded list
					// has triangles.
					if (baseCutResult.Count > 0)
					{
						yield return (baseCutResult, lastElevation, nextElevation);
					}
				}

				// Moves the slab points by one Distance in place before the next
				// iteration reuses tc2.
				tc2.PointList.Cast<Point>().ForEach(p => p.Move(options.AxisVector.GetSignedVector() * options.Distance));
			}
		}
		

        public static IEnumerable<Triangle[]> SplitListBasedOnConnectedVertex(IReadOnlyList<Triangle> triangles)
        {
            // Keys match edges regardless of direction; each value lists the triangles containing
            // that edge.
            var trianglesLeft = triangles
                .ToEdgeLookup(Edge.TwoWayEquality)
                .ToDictionary(g => g.Key, g => g.ToList().AsReadOnly(), Edge.TwoWayEquality);

            // ToArray runs the walk to its end, so its edge removals happen before Count is
            // checked again; every edge of a yielded triangle is removed, so remaining entries
            // hold only unreached triangles and pieces never overlap.
            while (trianglesLeft.Count > 0)
            {
                yield return SplitListBasedOnConnectedVertex(
                   trianglesLeft.Values.First().First(),
                   trianglesLeft).ToArray();
            }
        }

        /// <summary>
        /// The piece that seed belongs to: every triangle reached through the edges that are still
        /// in trianglesLeft. Each edge is removed from trianglesLeft when it is passed.
        /// </summary>
        private static IEnumerable<Triangle> SplitListBasedOnConnectedVertex(Triangle seed, Dictionary<IEdge, System.Collections.ObjectModel.ReadOnlyCollection<Triangle>> trianglesLeft)
        {
            // visited stops a triangle that is reached through two edges from being queued twice.
            var visited = new HashSet<Triangle> { seed };
            var queue = new Queue<Triangle>();
            queue.Enqueue(seed);
            while (queue.Count > 0)
            {
                var triangle = queue.Dequeue();
                yield return triangle;
                foreach (var edge in triangle.Edges)
                {
                    if (!trianglesLeft.TryGetValue(edge, out var neighbours))
                        continue;
                    // The edge is removed before its neighbours are queued, so each edge's list is
                    // read only once.
                    trianglesLeft.Remove(edge);
                    foreach (var neighbour in neighbours)
                        if (visited.Add(neighbour))
                            queue.Enqueue(neighbour);
                }
            }
        }
	}
}
