/*
 * Collects 2D/3D points, outline and hole polygons and constraint edges, then turns them into a
 * Delaunay triangle mesh stored in a TriangulationContainer. Callers set a container, add points
 * through the AddPoint family (optionally between StartOutline/StopOutline or StartHole/StopHole
 * so the points also trace a hull), add constraints, and then call Triangulate. Triangulate turns
 * every hull segment into a constraint, runs either the plain or the constrained triangulator
 * depending on whether constraints exist, and then trims triangles whose centers fall outside the
 * outline or inside a hole. Extrude and Connect bypass triangulation and write wall triangles
 * straight into the container.
 */
namespace zalroRia
{
	using valtenia.ComputationalGeometry;
	using valtenia.VectorGeometry;
	using System;
	using System.Collections.Generic;

	public class TriangulationTool : TriangulationToolBase
	{
		/// <summary>
		/// Master point list; every AddPoint overload funnels through AddPointToList into this
		/// list, and the triangulation methods read from it.
		/// </summary>
		public List<LocalPoint> ListOfPoints = new List<LocalPoint>();
		/// <summary>
		/// Constraint edges for the constrained triangulator; Triangulate also appends an edge here
		/// for each outline and hole segment.
		/// </summary>
		public List<Edge> ListOfConstraints = new List<Edge>();
		/// <summary>
		/// Closed outline used after triangulation to discard triangles whose center lies outside
		/// it; null means no trimming.
		/// </summary>
		private LocalHull OutlineHull;
		/// <summary>
		/// Finished holes; triangles whose center lies inside any of them are removed after
		/// triangulation.
		/// </summary>
		private List<LocalHull> ListOfHoles = new List<LocalHull>();
		/// <summary>
		/// Non-null only between StartOutline and StopOutline; while set, each added point is also
		/// appended to its hull line.
		/// </summary>
		private LocalHull CurrentOutlineHull;
		/// <summary>
		/// Non-null only between StartHole and StopHole; points added in that window are appended
		/// to the hole's hull line.
		/// </summary>
		private LocalHull CurrentHoleHull;
		/// <summary>
		/// Target for triangles and points; must be set through SetTriangulationContainer before
		/// Triangulate, Extrude or Connect is called.
		/// </summary>
		private TriangulationContainer CurrentContainer;
		/// <summary>
		/// Set when the triangulator or the transfer of its triangles throws; read through HasError
		/// because the triangulate methods return true regardless.
		/// </summary>
		private bool HasTriangulationError;

		public TriangulationTool()
		{
		}

		public void SetTriangulationContainer(TriangulationContainer cont)
		{
			this.CurrentContainer = cont;
		}

		/// <summary>
		/// Resets points, constraints and hulls for a new run; the container and the error flag are
		/// left as they are.
		/// </summary>
		public void Init()
		{
			this.ListOfPoints.Clear();
			this.ListOfConstraints.Clear();
			this.OutlineHull = null;
			this.ListOfHoles.Clear();
			this.CurrentOutlineHull = null;
			this.CurrentHoleHull = null;
		}

		public LocalHull StartHole()
		{
			this.CurrentHoleHull = new LocalHull();
			return this.CurrentHoleHull;
		}

		/// <summary>
		/// Requires a preceding StartHole, since it calls into CurrentHoleHull; builds the hole's
		/// inside test from the collected points and files the hole.
		/// </summary>
		public void StopHole()
		{
			this.CurrentHoleHull.InitInside();
			this.ListOfHoles.Add(this.CurrentHoleHull);
			this.CurrentHoleHull = null;
		}

		public LocalHull StartOutline()
		{
			this.CurrentOutlineHull = new LocalHull();
			return this.CurrentOutlineHull;
		}

		/// <summary>
		/// Requires a preceding StartOutline; replaces any earlier outline and prepares its inside
		/// test from the points added since StartOutline.
		/// </summary>
		public void StopOutline()
		{
			this.OutlineHull = this.CurrentOutlineHull;
			this.OutlineHull.InitInside();
			this.CurrentOutlineHull = null;
		}

		public int GetPointCount()
		{
			return this.ListOfPoints.Count;
		}

		/// <summary>
		/// If an outline and a hole are both open, the point is added to both hull lines as well as
		/// to the master list.
		/// </summary>
		private void AddPointToList(LocalPoint point)
		{
			this.ListOfPoints.Add(point);
			if (this.CurrentOutlineHull != null)
			{
				this.CurrentOutlineHull.HullLine.AddPoint(point.X, point.Y);
			}
			if (this.CurrentHoleHull != null)
			{
				this.CurrentHoleHull.HullLine.AddPoint(point.X, point.Y);
			}
		}

		public void AddPoints(GeometrieManager.GeoObjectPolyline pline)
		{
			this.AddPoints(pline, null);
		}

		/// <summary>
		/// Each polyline vertex goes through AddPoint(GeoPoint), so only X and Y are taken and Z
		/// becomes 0.
		/// </summary>
		public void AddPoints(GeometrieManager.GeoObjectPolyline pline, galnono.CoordinateSystemTool.CoordinateSystemBase coordsys)
		{
			foreach (GeometrieManager.GeoPoint point in pline.PL)
			{
				this.AddPoint(point);
			}
		}

		public void AddPoints(List<LocalPoint> pointlist)
		{
			foreach (LocalPoint point in pointlist)
			{
				this.AddPointToList(point);
			}
		}

		/// <summary>
		/// The copy constructor carries only X, Y and Z, so the added copies have PointType
		/// Undefined and no Original.
		/// </summary>
		public void AddPointsCopy(List<LocalPoint> pointlist)
		{
			foreach (LocalPoint original in pointlist)
			{
				LocalPoint point = new LocalPoint(original);
				this.AddPointToList(point);
			}
		}

		public LocalPoint AddPoint(solsaBex.InterfacePointBase point)
		{
			return this.AddPoint(point.X, point.Y, point.Z, LocalPoint.PointTypeDef.Undefined);
		}

		public LocalPoint AddPoint3D(solsaBex.InterfacePointBase point)
		{
			return this.AddPoint(point.X, point.Y, point.Z, LocalPoint.PointTypeDef.Undefined);
		}

		/// <summary>
		/// Uses the 2D overload, so the added point always has Z = 0.
		/// </summary>
		public LocalPoint AddPoint(GeometrieManager.GeoPoint point)
		{
			return this.AddPoint(point.X, point.Y, LocalPoint.PointTypeDef.Undefined);
		}

		public LocalPoint AddPoint(double xc, double yc)
		{
			return this.AddPoint(xc, yc, LocalPoint.PointTypeDef.Undefined);
		}

		public LocalPoint AddPoint(double xc, double yc, LocalPoint.PointTypeDef pointtype)
		{
			LocalPoint localPoint = new LocalPoint(xc, yc, 0.0, null, pointtype);
			localPoint.Original = null;
			this.AddPointToList(localPoint);
			return localPoint;
		}

		public LocalPoint AddPoint(double xc, double yc, double zc)
		{
			return this.AddPoint(xc, yc, zc, LocalPoint.PointTypeDef.Undefined);
		}

		public LocalPoint AddPoint(double xc, double yc, double zc, LocalPoint.PointTypeDef pointtype)
		{
			LocalPoint localPoint = new LocalPoint(xc, yc, zc, null, pointtype);
			localPoint.Original = null;
			this.AddPointToList(localPoint);
			return localPoint;
		}

		public LocalPoint AddPoint(double xc, double yc, double zc, object original)
		{
			return this.AddPoint(xc, yc, zc, original, LocalPoint.PointTypeDef.Undefined);
		}

		public LocalPoint AddPoint(double xc, double yc, double zc, object original, LocalPoint.PointTypeDef pointtype)
		{
			LocalPoint localPoint = new LocalPoint(xc, yc, zc, original, pointtype);
			this.AddPointToList(localPoint);
			return localPoint;
		}

		public void AddPointCopy(LocalPoint point)
		{
			LocalPoint point2 = new LocalPoint(point);
			this.AddPointToList(point2);
		}

		/// <summary>
		/// Scans every point for the closest one within 1E-09 in XY; if one exists it is returned
		/// unchanged (its Z is not updated), otherwise a new point is added. For example, adding
		/// (5, 5, 9) when (5, 5, 1) already exists returns the existing point with Z = 1.
		/// </summary>
		public LocalPoint AddPointWithCheck(solsaBex.InterfacePointBase addpoint)
		{
			double nearestDistance = 1E-09;
			GeometrieManager.GeoTool geoTool = GeometrieManager.GeoTool.Get();
			LocalPoint localPoint = null;
			foreach (LocalPoint point in this.ListOfPoints)
			{
				double distance = geoTool.CoordDistance2D(point.X, point.Y, addpoint.X, addpoint.Y);
				if (distance < nearestDistance)
				{
					nearestDistance = distance;
					localPoint = point;
				}
			}
			if (localPoint == null)
			{
				return this.AddPoint(addpoint);
			}
			return localPoint;
		}

		/// <summary>
		/// Consecutive vertices become constraint segments; shared vertices between segments are
		/// deduplicated by AddPointWithCheck, so a polyline of n vertices adds at most n points and
		/// n-1 edges.
		/// </summary>
		public void AddPolyline3D(GeometrieManager.GeoObjectPolyline3D polyline)
		{
			for (int i = 1; i < polyline.PL.Count; i++)
			{
				GeometrieManager.GeoPoint3D start = polyline.PL[i - 1];
				GeometrieManager.GeoPoint3D end = polyline.PL[i];
				this.AddPointWithCheck(start);
				this.AddPointWithCheck(end);
				// The coordinate-based AddConstraint looks the endpoints up again in ListOfPoints,
				// which succeeds because they were just added or matched.
				this.AddConstraint(start, end);
			}
		}

		public void AddLine3D(GeometrieManager.GeoPoint3D pa, GeometrieManager.GeoPoint3D pe)
		{
			this.AddPointWithCheck(pa);
			this.AddPointWithCheck(pe);
			this.AddConstraint(pa, pe);
		}

		/// <summary>
		/// Builds a wall of two triangles per segment, using fresh copies so neighbouring segments
		/// do not share vertices; three input points give two quads, eight points and four
		/// triangles. The top points take height as their absolute Z, not as an offset from the
		/// bottom Z.
		/// </summary>
		public void Extrude(List<LocalPoint> pointlist, double height)
		{
			TriangleGroup standardSolidgroup = this.CurrentContainer.GetStandardSolidgroup();
			for (int i = 1; i < pointlist.Count; i++)
			{
				LocalPoint bottomStart = new LocalPoint(pointlist[i - 1]);
				LocalPoint bottomEnd = new LocalPoint(pointlist[i]);
				LocalPoint topStart = new LocalPoint(bottomStart, height);
				LocalPoint topEnd = new LocalPoint(bottomEnd, height);
				this.CurrentContainer.PointList.Add(bottomStart);
				this.CurrentContainer.PointList.Add(bottomEnd);
				this.CurrentContainer.PointList.Add(topStart);
				this.CurrentContainer.PointList.Add(topEnd);
				Triangle firstTriangle = new Triangle(bottomStart, bottomEnd, topEnd);
				Triangle secondTriangle = new Triangle(bottomStart, topEnd, topStart);
				this.CurrentContainer.AddTriangle(standardSolidgroup, firstTriangle);
				this.CurrentContainer.AddTriangle(standardSolidgroup, secondTriangle);
			}
		}

		/// <summary>
		/// The top edge is the bottom edge moved by the given offsets. The triangle winding here
		/// matches the height overload.
		/// </summary>
		public void Extrude(List<LocalPoint> pointlist, double xoffset, double yoffset, double zoffset)
		{
			if (Math.Abs(zoffset) > -1.7976931348623157E+308)
			{
				TriangleGroup standardSolidgroup = this.CurrentContainer.GetStandardSolidgroup();
				for (int i = 1; i < pointlist.Count; i++)
				{
					LocalPoint bottomStart = new LocalPoint(pointlist[i - 1]);
					LocalPoint bottomEnd = new LocalPoint(pointlist[i]);
					LocalPoint topStart = new LocalPoint(bottomStart.X + xoffset, bottomStart.Y + yoffset, bottomStart.Z + zoffset);
					LocalPoint topEnd = new LocalPoint(bottomEnd.X + xoffset, bottomEnd.Y + yoffset, bottomEnd.Z + zoffset);
					this.CurrentContainer.PointList.Add(bottomStart);
					this.CurrentContainer.PointList.Add(bottomEnd);
					this.CurrentContainer.PointList.Add(topStart);
					this.CurrentContainer.PointList.Add(topEnd);
					Triangle firstTriangle = new Triangle(bottomStart, bottomEnd, topEnd);
					Triangle secondTriangle = new Triangle(bottomStart, topEnd, topStart);
					this.CurrentContainer.AddTriangle(standardSolidgroup, firstTriangle);
					this.CurrentContainer.AddTriangle(standardSolidgroup, secondTriangle);
				}
			}
		}

		/// <summary>
		/// Stitches two chains of equal length into a strip of quads, two triangles per segment; if
		/// the counts differ nothing is added.
		/// </summary>
		public void Connect(List<LocalPoint> pointlistOne, List<LocalPoint> pointlistTwo)
		{
			TriangleGroup standardSolidgroup = this.CurrentContainer.GetStandardSolidgroup();
			if (pointlistOne.Count == pointlistTwo.Count)
			{
				for (int i = 1; i < pointlistOne.Count; i++)
				{
					LocalPoint firstChainStart = new LocalPoint(pointlistOne[i - 1]);
					LocalPoint firstChainEnd = new LocalPoint(pointlistOne[i]);
					LocalPoint secondChainStart = new LocalPoint(pointlistTwo[i - 1]);
					LocalPoint secondChainEnd = new LocalPoint(pointlistTwo[i]);
					this.CurrentContainer.PointList.Add(firstChainStart);
					this.CurrentContainer.PointList.Add(firstChainEnd);
					this.CurrentContainer.PointList.Add(secondChainStart);
					this.CurrentContainer.PointList.Add(secondChainEnd);
					Triangle firstTriangle = new Triangle(firstChainStart, firstChainEnd, secondChainEnd);
					Triangle secondTriangle = new Triangle(firstChainStart, secondChainEnd, secondChainStart);
					this.CurrentContainer.AddTriangle(standardSolidgroup, firstTriangle);
					this.CurrentContainer.AddTriangle(standardSolidgroup, secondTriangle);
				}
			}
		}

		/// <summary>
		/// Shifts every point in place; points already handed to the container are the same objects
		/// and move with them.
		/// </summary>
		public void SetPointValueOffsets(double offsetx, double offsety, double offsetz)
		{
			foreach (LocalPoint point in this.ListOfPoints)
			{
				point.X += offsetx;
				point.Y += offsety;
				point.Z += offsetz;
			}
		}

		public void SetPointValueZ(double value)
		{
			foreach (LocalPoint point in this.ListOfPoints)
			{
				point.Z = value;
			}
		}

		public void MovePointValueZ(double offset)
		{
			foreach (LocalPoint point in this.ListOfPoints)
			{
				point.Z += offset;
			}
		}

		/// <summary>
		/// Finds, for each endpoint, the closest stored point within 1E-08 in XY. If both are found
		/// and lie more than 1E-08 apart, an edge between the stored points is added; if they
		/// collapse onto one point, nothing is added. If either endpoint has no match, a warning
		/// box is shown instead.
		/// </summary>
		public void AddConstraint(GeometrieManager.GeoPoint3D pa, GeometrieManager.GeoPoint3D pe)
		{
			double tolerance = 1E-08;
			LocalPoint nearestStart = null;
			LocalPoint nearestEnd = null;
			GeometrieManager.GeoTool geoTool = GeometrieManager.GeoTool.Get();
			double nearestStartDistance = tolerance;
			double nearestEndDistance = tolerance;
			foreach (LocalPoint point in this.ListOfPoints)
			{
				double distance = geoTool.CoordDistance2D(pa.X, pa.Y, point.X, point.Y);
				if (distance < nearestStartDistance)
				{
					nearestStartDistance = distance;
					nearestStart = point;
				}
				distance = geoTool.CoordDistance2D(pe.X, pe.Y, point.X, point.Y);
				if (distance < nearestEndDistance)
				{
					nearestEndDistance = distance;
					nearestEnd = point;
				}
			}
			if (nearestStart != null && nearestEnd != null)
			{
				if (geoTool.CoordDistance2D(nearestStart.X, nearestStart.Y, nearestEnd.X, nearestEnd.Y) > tolerance)
				{
					Edge item = new Edge(nearestStart, nearestEnd);
					this.ListOfConstraints.Add(item);
				}
				return;
			}
			fenreNo.MessageInterface.Instance.ShowMessageBox("Warnung 10059", "Abfangen eines internen Fehlers");
		}

		/// <summary>
		/// Same matching as the 3D overload but with a tighter 1E-09 tolerance; hull segments reach
		/// the constraint list through this overload.
		/// </summary>
		public void AddConstraint(double pax, double pay, double pex, double pey)
		{
			LocalPoint nearestStart = null;
			LocalPoint nearestEnd = null;
			double tolerance = 1E-09;
			GeometrieManager.GeoTool geoTool = GeometrieManager.GeoTool.Get();
			double nearestStartDistance = tolerance;
			double nearestEndDistance = tolerance;
			foreach (LocalPoint point in this.ListOfPoints)
			{
				double distance = geoTool.CoordDistance2D(pax, pay, point.X, point.Y);
				if (distance < nearestStartDistance)
				{
					nearestStartDistance = distance;
					nearestStart = point;
				}
				distance = geoTool.CoordDistance2D(pex, pey, point.X, point.Y);
				if (distance < nearestEndDistance)
				{
					nearestEndDistance = distance;
					nearestEnd = point;
				}
			}
			if (nearestStart != null && nearestEnd != null)
			{
				if (geoTool.CoordDistance2D(nearestStart.X, nearestStart.Y, nearestEnd.X, nearestEnd.Y) > tolerance)
				{
					Edge item = new Edge(nearestStart, nearestEnd);
					this.ListOfConstraints.Add(item);
				}
				return;
			}
			fenreNo.MessageInterface.Instance.ShowMessageBox("Warnung 10059", "Abfangen eines internen Fehlers");
		}

		/// <summary>
		/// Adds the edge directly, with no distance or membership check; PerformWithConstraints
		/// later repairs or drops unusable edges.
		/// </summary>
		public void AddConstraint(LocalPoint pa, LocalPoint pe)
		{
			Edge item = new Edge(pa, pe);
			this.ListOfConstraints.Add(item);
		}

		/// <summary>
		/// Zero-length edges are skipped; any positive distance is accepted.
		/// </summary>
		public void AddConstraint(TriangulationPoint pa, TriangulationPoint pe)
		{
			GeometrieManager.GeoTool geoTool = GeometrieManager.GeoTool.Get();
			if (geoTool.PointDistance(pa, pe) > 0.0)
			{
				Edge item = new Edge(pa, pe);
				this.ListOfConstraints.Add(item);
			}
		}

		public void SetAllPointsToType(LocalPoint.PointTypeDef pointtype)
		{
			foreach (LocalPoint point in this.ListOfPoints)
			{
				point.PointType = pointtype;
			}
		}

		/// <summary>
		/// Replaces the outline with a polygon through the Outline-typed points in list order, so
		/// the points must already be stored in boundary order.
		/// </summary>
		public void CreateHullByPoints()
		{
			this.OutlineHull = new LocalHull();
			foreach (LocalPoint point in this.ListOfPoints)
			{
				if (point.PointType == LocalPoint.PointTypeDef.Outline)
				{
					this.OutlineHull.HullLine.AddPoint(point.X, point.Y);
				}
			}
			this.OutlineHull.InitInside();
		}

		public void Triangulate()
		{
			this.Triangulate(true, false, true);
		}

		/// <summary>
		/// Identical to Triangulate except that false is passed for doStandardRandomization.
		/// </summary>
		public void TriangulateWithSeedRandomization()
		{
			this.Triangulate(true, false, false);
		}

		/// <summary>
		/// Order matters: hull edges must be constraints before triangulating, and trimming must
		/// come after. Because any outline or hole adds constraints, the constrained path is taken
		/// whenever a hull exists.
		/// </summary>
		public void Triangulate(bool clearTriangles, bool invertTriangles, bool doStandardRandomization = true)
		{
			if (clearTriangles)
			{
				this.CurrentContainer.Clear();
			}
			if (this.OutlineHull != null)
			{
				this.AddEdgesByHull(this.OutlineHull);
			}
			foreach (LocalHull hole in this.ListOfHoles)
			{
				this.AddEdgesByHull(hole);
			}
			if (this.ListOfConstraints.Count < 1)
			{
				this.TriangulateStandard(doStandardRandomization);
			}
			else
			{
				this.TriangulateWithConstraints(doStandardRandomization);
			}
			if (invertTriangles)
			{
				// Inversion runs before trimming; the trimming uses triangle centers, so it is not
				// affected by orientation.
				this.CurrentContainer.InvertAllTriangleOrientations();
			}
			if (this.OutlineHull != null)
			{
				this.RemoveTrianglesOutsideHull(this.OutlineHull);
			}
			foreach (LocalHull hole in this.ListOfHoles)
			{
				this.RemoveTrianglesInsideHull(hole);
			}
		}

		/// <summary>
		/// Clears the container's points, fills them from ListOfPoints, sorts them and removes 2D
		/// duplicates, then triangulates only if more than two points remain. Errors are caught and
		/// recorded in HasTriangulationError; the return value is always true.
		/// </summary>
		public bool TriangulateStandard(bool doStandardRandomization = true)
		{
			Global.AbsoluteEpsilon = 1E-128;
			Global.RelativeEpsilon = 1E-128;
			Global.MaxRandom = 1.0;
			this.HasTriangulationError = false;
			// Coordinates are shifted so the minimum X and Y become 0 while triangulating, then
			// shifted back. For example, points (1000, 2000) and (1005, 2003) are processed as (0,
			// 0) and (5, 3).
			double minX = double.MaxValue;
			double minY = double.MaxValue;
			foreach (LocalPoint point in this.ListOfPoints)
			{
				minX = Math.Min(minX, point.X);
				minY = Math.Min(minY, point.Y);
			}
			foreach (LocalPoint point in this.ListOfPoints)
			{
				point.X -= minX;
				point.Y -= minY;
			}
			// The container receives the same LocalPoint objects, so the shift-back loop below
			// also restores the coordinates seen through the container.
			this.CurrentContainer.PointList.Clear();
			foreach (LocalPoint point in this.ListOfPoints)
			{
				this.CurrentContainer.PointList.Add(point);
			}
			this.CurrentContainer.PointList.Sort();
			this.CurrentContainer.PointList.RemoveMultiplePoints2d();
			if (this.CurrentContainer.PointList.Count > 2)
			{
				DelaunayTriangulation2d delaunayTriangulation2d = new DelaunayTriangulation2d();
				delaunayTriangulation2d.TriangulationPoints = this.CurrentContainer.PointList;
				try
				{
					delaunayTriangulation2d.Triangulate(doStandardRandomization);
				}
				catch
				{
					this.HasTriangulationError = true;
				}
				try
				{
					this.CurrentContainer.AddData(delaunayTriangulation2d);
				}
				catch
				{
					this.HasTriangulationError = true;
				}
			}
			// Runs even when triangulation failed, so the caller's points always get their
			// original coordinates back.
			foreach (LocalPoint point in this.ListOfPoints)
			{
				point.X += minX;
				point.Y += minY;
			}
			return true;
		}

		public bool HasError()
		{
			return this.HasTriangulationError;
		}

		public bool TriangulateWithConstraints(bool doStandardRandomization = true)
		{
			return this.PerformWithConstraints(this.CurrentContainer.GetStandardSolidgroup(), doStandardRandomization);
		}

		/// <summary>
		/// Unlike TriangulateStandard, this does not shift coordinates and adds the resulting
		/// triangles to the given group rather than through AddData. The container's points are
		/// filled, sorted and deduplicated as in the standard path.
		/// </summary>
		public bool PerformWithConstraints(TriangleGroup addToGroup, bool doStandardRandomization = true)
		{
			Global.AbsoluteEpsilon = 1E-128;
			Global.RelativeEpsilon = 1E-128;
			Global.MaxRandom = 1.0;
			this.HasTriangulationError = false;
			Global.SuspendEpsilon(0.0, 0.0);
			this.CurrentContainer.PointList.Clear();
			foreach (LocalPoint point in this.ListOfPoints)
			{
				this.CurrentContainer.PointList.Add(point);
			}
			this.CurrentContainer.PointList.Sort();
			this.CurrentContainer.PointList.RemoveMultiplePoints2d();
			if (this.CurrentContainer.PointList.Count > 2)
			{
				// Walks backwards so RemoveAt does not shift entries that are still to be checked.
				for (int i = this.ListOfConstraints.Count - 1; i >= 0; i--)
				{
					bool dropEdge = false;
					Edge edge = this.ListOfConstraints[i];
					if (edge.StartPoint != null && edge.EndPoint != null)
					{
						// Deduplication can remove the exact point object an edge refers to, so
						// such endpoints are snapped to the nearest remaining container point.
						if (!this.CurrentContainer.PointList.Contains(edge.StartPoint))
						{
							edge.StartPoint = this.CurrentContainer.FindNearestPoint2D(edge.StartPoint);
						}
						if (!this.CurrentContainer.PointList.Contains(edge.EndPoint))
						{
							edge.EndPoint = this.CurrentContainer.FindNearestPoint2D(edge.EndPoint);
						}
						// An edge is dropped if an endpoint is null, cannot be resolved, or if
						// both ends resolve to the same point or lie within 1E-08 in XY.
						if (edge.StartPoint != null && edge.EndPoint != null)
						{
							if (edge.StartPoint.Equals(edge.EndPoint))
							{
								dropEdge = true;
							}
							else if (GeometrieManager.GeoTool.Get().CoordDistance2D(edge.StartPoint.X, edge.StartPoint.Y, edge.EndPoint.X, edge.EndPoint.Y) < 1E-08)
							{
								dropEdge = true;
							}
						}
						else
						{
							dropEdge = true;
						}
					}
					else
					{
						dropEdge = true;
					}
					if (dropEdge)
					{
						this.ListOfConstraints.RemoveAt(i);
					}
				}
				ConstraintDelaunayTriangulation2d constraintDelaunayTriangulation2d = null;
				try
				{
					constraintDelaunayTriangulation2d = new ConstraintDelaunayTriangulation2d();
					constraintDelaunayTriangulation2d.TriangulationPoints = this.CurrentContainer.PointList;
					constraintDelaunayTriangulation2d.Constraints = this.ListOfConstraints;
					Global.AbsoluteEpsilon = 1E-128;
					Global.RelativeEpsilon = 1E-128;
					Global.MaxRandom = 1.0;
					constraintDelaunayTriangulation2d.Triangulate(doStandardRandomization);
				}
				catch
				{
					List<Edge> edgesToDrop = new List<Edge>();
					for (int j = this.ListOfConstraints.Count - 1; j >= 0; j--)
					{
						for (int k = this.ListOfConstraints.Count - 1; k >= 0; k--)
						{
							if (k != j)
							{
								Edge candidate = this.ListOfConstraints[j];
								GeometrieManager.GeoPoint candidateStart = new GeometrieManager.GeoPoint(candidate.StartPoint.X, candidate.StartPoint.Y);
								GeometrieManager.GeoPoint candidateEnd = new GeometrieManager.GeoPoint(candidate.EndPoint.X, candidate.EndPoint.Y);
								Edge other = this.ListOfConstraints[k];
								GeometrieManager.GeoPoint otherStart = new GeometrieManager.GeoPoint(other.StartPoint.X, other.StartPoint.Y);
								GeometrieManager.GeoPoint otherEnd = new GeometrieManager.GeoPoint(other.EndPoint.X, other.EndPoint.Y);
								double otherStartDistance;
								double otherEndDistance;
								GeometrieManager.GeoPoint meetPoint = new GeometrieManager.GeoPoint();
								double tolerance = 1E-08;
								GeometrieManager.GeoTool geoTool = GeometrieManager.GeoTool.Get();
								GeometrieManager.GeoTool.MeetPointDef otherStartMeet = geoTool.CheckPointOnLineDistance(candidateStart, candidateEnd, otherStart, ref meetPoint, out otherStartDistance);
								GeometrieManager.GeoTool.MeetPointDef otherEndMeet = geoTool.CheckPointOnLineDistance(candidateStart, candidateEnd, otherEnd, ref meetPoint, out otherEndDistance);
								if (otherStartMeet == GeometrieManager.GeoTool.MeetPointDef.MeetAbsolute || otherEndMeet == GeometrieManager.GeoTool.MeetPointDef.MeetAbsolute)
								{
									if (otherStartMeet == GeometrieManager.GeoTool.MeetPointDef.MeetAbsolute && otherStartDistance < tolerance && geoTool.PointDistance(otherStart, candidateStart) > tolerance && geoTool.PointDistance(otherStart, candidateEnd) > tolerance)
									{
										edgesToDrop.Add(candidate);
										// One such touching edge is enough to drop the candidate,
										// so the inner scan stops here.
										break;
									}
									if (otherEndMeet == GeometrieManager.GeoTool.MeetPointDef.MeetAbsolute && otherEndDistance < tolerance && geoTool.PointDistance(otherEnd, candidateStart) > tolerance && geoTool.PointDistance(otherEnd, candidateEnd) > tolerance)
									{
										edgesToDrop.Add(candidate);
										break;
									}
								}
							}
						}
					}
					// Removal is deferred until both loops finish so the indices j and k stay
					// valid while scanning.
					foreach (Edge droppedEdge in edgesToDrop)
					{
						this.ListOfConstraints.Remove(droppedEdge);
					}
					try
					{
						constraintDelaunayTriangulation2d = new ConstraintDelaunayTriangulation2d();
						constraintDelaunayTriangulation2d.TriangulationPoints = this.CurrentContainer.PointList;
						constraintDelaunayTriangulation2d.Constraints = this.ListOfConstraints;
						Global.AbsoluteEpsilon = 1E-128;
						Global.RelativeEpsilon = 1E-128;
						Global.MaxRandom = 1.0;
						constraintDelaunayTriangulation2d.Triangulate(doStandardRandomization);
					}
					catch
					{
						// If the retry also fails, the error flag keeps the triangles from being
						// read below.
						this.HasTriangulationError = true;
					}
				}
				if (!this.HasTriangulationError)
				{
					try
					{
						addToGroup.AddTriangles(constraintDelaunayTriangulation2d.GetTriangles());
					}
					catch
					{
						this.HasTriangulationError = true;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Adds one constraint per consecutive pair of hull vertices, matched against stored points
		/// with the 1E-09 tolerance; a hull of n vertices yields at most n-1 edges.
		/// </summary>
		private void AddEdgesByHull(LocalHull hull)
		{
			for (int i = 1; i < hull.HullLine.PL.Count; i++)
			{
				GeometrieManager.GeoPoint geoPoint = hull.HullLine.PL[i - 1];
				GeometrieManager.GeoPoint geoPoint2 = hull.HullLine.PL[i];
				this.AddConstraint(geoPoint.X, geoPoint.Y, geoPoint2.X, geoPoint2.Y);
			}
		}

		/// <summary>
		/// Tests each triangle's center against the hull in every group of the container. Triangles
		/// to remove are collected first so the triangle collection is not changed while it is
		/// being enumerated.
		/// </summary>
		private void RemoveTrianglesOutsideHull(LocalHull hull)
		{
			foreach (TriangleGroup group in this.CurrentContainer.Groups.Groups)
			{
				List<Triangle> trianglesToRemove = new List<Triangle>();
				foreach (Triangle triangle in group.Triangles)
				{
					Point center = triangle.Center;
					if (!hull.CheckInside(center.X, center.Y))
					{
						trianglesToRemove.Add(triangle);
					}
				}
				foreach (Triangle triangle in trianglesToRemove)
				{
					group.RemoveTriangle(triangle);
				}
			}
		}

		/// <summary>
		/// Mirror of RemoveTrianglesOutsideHull: a triangle is removed when its center lies inside
		/// the hole.
		/// </summary>
		private void RemoveTrianglesInsideHull(LocalHull hull)
		{
			foreach (TriangleGroup group in this.CurrentContainer.Groups.Groups)
			{
				List<Triangle> trianglesToRemove = new List<Triangle>();
				foreach (Triangle triangle in group.Triangles)
				{
					Point center = triangle.Center;
					if (hull.CheckInside(center.X, center.Y))
					{
						trianglesToRemove.Add(triangle);
					}
				}
				foreach (Triangle triangle in trianglesToRemove)
				{
					group.RemoveTriangle(triangle);
				}
			}
		}

		/// <summary>
		/// A triangulation point that also carries a role (outline, hole or undefined) and an
		/// optional reference back to the object it came from.
		/// </summary>
		public class LocalPoint : TriangulationPoint
		{
			public enum PointTypeDef
			{
				Undefined,
				Outline,
				Hole
			}

			public TriangulationTool.LocalPoint.PointTypeDef PointType;

			public object Original;

			/// <summary>
			/// Copies only the coordinates; PointType and Original keep their default values,
			/// Undefined and null.
			/// </summary>
			public LocalPoint(TriangulationTool.LocalPoint point)
			{
				this.X = point.X;
				this.Y = point.Y;
				this.Z = point.Z;
			}

			/// <summary>
			/// Keeps X and Y of the source point and replaces Z with zc; Extrude uses this to place
			/// top points.
			/// </summary>
			public LocalPoint(TriangulationTool.LocalPoint point, double zc)
			{
				this.X = point.X;
				this.Y = point.Y;
				this.Z = zc;
			}

			public LocalPoint(double xc, double yc, double zc)
			{
				this.X = xc;
				this.Y = yc;
				this.Z = zc;
			}

			public LocalPoint(double xc, double yc, double zc, object orig, TriangulationTool.LocalPoint.PointTypeDef pointtype)
			{
				this.X = xc;
				this.Y = yc;
				this.Z = zc;
				this.Original = orig;
				this.PointType = pointtype;
			}
		}

		/// <summary>
		/// A polygon plus a point-in-polygon tester built from it. InitInside must be called after
		/// the last point is added, because CheckInside uses the state from the most recent
		/// InitInside.
		/// </summary>
		public class LocalHull
		{
			public GeometrieManager.GeoObjectPolyline HullLine = new GeometrieManager.GeoObjectPolyline();

			private GeometrieManager.GeoToolInside Inside = new GeometrieManager.GeoToolInside();

			public LocalHull()
			{
			}

			/// <summary>
			/// Clears the tester first, so calling it again rebuilds the test from the current hull
			/// line instead of adding to the old one.
			/// </summary>
			public void InitInside()
			{
				this.Inside.Clear();
				this.Inside.AddLine(this.HullLine);
			}

			public bool CheckInside(GeometrieManager.GeoPoint point)
			{
				return this.Inside.CheckPointInside((solsaBex.InterfacePointBase)point);
			}

			public bool CheckInside(double xc, double yc)
			{
				return this.Inside.CheckPointInside(xc, yc);
			}
		}
	}
}
