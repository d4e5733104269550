using System;
using System.Collections.Generic;
using System.Linq;

using solsaBex;
using torvaRel;
using valtenia.VectorGeometry;
using zendeRa;

namespace gardeZo
{
	public static class clsCreateRasterByPoints
	{
		/// <summary>
		/// Bounds are exclusive and angles are not wrapped. With baseAngle 0 and tol 0.02, an angle
		/// of -0.01 matches but 2π-0.01 does not.
		/// </summary>
		static bool testAngle(double baseAngle, double angle, double tol)
		{
			double PIhalf = Math.PI / 2;

			double angle0 = baseAngle;
			double angle90 = baseAngle + PIhalf;
			double angle180 = baseAngle + 2 * PIhalf;
			double angle270 = baseAngle + 3 * PIhalf;

			if (angle > angle0 - tol && angle < angle0 + tol)
				return true;
			if (angle > angle90 - tol)
				if (angle < angle90 + tol)
					return true;
			if (angle > angle180 - tol && angle < angle180 + tol)
				return true;
			if (angle > angle270 - tol && angle < angle270 + tol)
				return true;

			return false;
		}

		/// <summary>
		/// Joins pairs of right-angled triangles of the horizon that share their long edge into
		/// raster cells. A pair is a cell when the four sides run in the raster directions within
		/// tol (the first triangle's side gives the direction) and opposite sides differ by less
		/// than lenTol in plan. Each cell is returned as a closed line; the triangles that joined
		/// no cell come back as closed lines in restTriangles.
		/// </summary>
		public static List<CommonDataNamedLine> create(isl_interface_dgmHorizon horizon, double tol, double lenTol, out List<CommonDataNamedLine> restTriangles)
		{
			List<CommonDataNamedLine> cells = new List<CommonDataNamedLine>();
			restTriangles = new List<CommonDataNamedLine>();
			if (horizon == null)
				return cells;

			List<Triangle> triangles = horizon.IF_GetTriangleList().OfType<Triangle>().ToList();
			if (triangles.Count == 0)
				return cells;

			// the raster direction, folded into 0..90°
			Edge longEdge, edgeA, edgeB;
			triangles[0].GetRatio(out longEdge, out edgeA, out edgeB);
			double baseAngle = direction(edgeA) % (Math.PI / 2);
			if (baseAngle < 0)
				baseAngle += Math.PI / 2;

			Dictionary<Edge, List<Triangle>> byLongEdge = new Dictionary<Edge, List<Triangle>>(Edge.TwoWayEquality);
			Dictionary<Triangle, Edge> rasterTriangles = new Dictionary<Triangle, Edge>();
			foreach (Triangle tri in triangles)
			{
				tri.GetRatio(out longEdge, out edgeA, out edgeB);
				if (!isRasterSide(baseAngle, edgeA, tol) || !isRasterSide(baseAngle, edgeB, tol))
					continue;
				rasterTriangles[tri] = longEdge;
				List<Triangle> onEdge;
				if (!byLongEdge.TryGetValue(longEdge, out onEdge))
				{
					onEdge = new List<Triangle>();
					byLongEdge[longEdge] = onEdge;
				}
				onEdge.Add(tri);
			}

			HashSet<Triangle> used = new HashSet<Triangle>();
			foreach (Triangle tri in triangles)
			{
				if (used.Contains(tri) || !rasterTriangles.TryGetValue(tri, out longEdge))
					continue;
				foreach (Triangle other in byLongEdge[longEdge])
				{
					if (other == tri || used.Contains(other))
						continue;
					// corners in their order round the cell: start of the diagonal, corner of this
					// triangle, end of the diagonal, corner of the other one
					Point[] corners = { longEdge.StartPoint, tri.OppositeVertex(longEdge), longEdge.EndPoint, other.OppositeVertex(longEdge) };
					if (corners[1] == null || corners[3] == null)
						continue;
					if (Math.Abs(new Edge(corners[0], corners[1]).Length2D - new Edge(corners[2], corners[3]).Length2D) >= lenTol)
						continue;
					if (Math.Abs(new Edge(corners[1], corners[2]).Length2D - new Edge(corners[3], corners[0]).Length2D) >= lenTol)
						continue;

					used.Add(tri);
					used.Add(other);
					cells.Add(closedLine("Raster_" + (cells.Count + 1), corners));
					break;
				}
			}

			foreach (Triangle tri in triangles)
			{
				if (!used.Contains(tri))
					restTriangles.Add(closedLine("Dreieck_" + (restTriangles.Count + 1), tri.Vertices.ToArray()));
			}
			return cells;
		}

		/// <summary>
		/// Plan direction of the edge, from 0 to 2π.
		/// </summary>
		static double direction(Edge edge)
		{
			double angle = Math.Atan2(edge.EndPoint.Y - edge.StartPoint.Y, edge.EndPoint.X - edge.StartPoint.X);
			if (angle < 0)
				angle += 2 * Math.PI;
			return angle;
		}

		/// <summary>
		/// The direction is moved into the range testAngle covers, which starts tol below baseAngle.
		/// </summary>
		static bool isRasterSide(double baseAngle, Edge edge, double tol)
		{
			double angle = direction(edge);
			if (angle < baseAngle - tol)
				angle += 2 * Math.PI;
			return testAngle(baseAngle, angle, tol);
		}

		static CommonDataNamedLine closedLine(string name, Point[] corners)
		{
			CommonDataNamedLine line = new CommonDataNamedLine();
			line.Name = name;
			foreach (Point corner in corners)
				line.AddVertex(corner.X, corner.Y, corner.Z);
			line.AddVertex(corners[0].X, corners[0].Y, corners[0].Z);
			return line;
		}

	}
}
