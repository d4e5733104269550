/*
 * Builds constrained Delaunay triangulations from a closed border, optional holes and breaklines,
 * and stores the triangles in triangulation containers. One path maps the border into a coordinate
 * system defined by three plane points, triangulates the 2D points there, and puts the original 3D
 * points back into each triangle. The other path registers border and breakline points and
 * segments in the container and triangulates the container's point list directly. Both can then
 * run cleanAtBorder, which flood-fills from triangles left of outer-hull segments, stops at
 * flagged hull edges, and removes triangles by that flag. Search data must be built from the
 * extents before points are added with checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using solsaBex;
using valtenia;
using GeometrieManager;
using galnono;
using drareTra;
using valtenia.VectorGeometry;
using valtenia.ComputationalGeometry;
using static galnono.CoordinateSystemTool;
using Edge = valtenia.VectorGeometry.Edge;

namespace zalroRia
{
	/// <summary>
	/// Holds no state, so every method works only on the containers and edges passed to it.
	/// </summary>
	public static class TC_TriangulationBorder
	{

		/// <summary>
		/// Reverses the hull points into a border marked as an outer closed hull and triangulates
		/// it with border cleaning in an empty container, so only the hull points take part. It can
		/// flip each triangle's winding and then applies the triangles to tC.
		/// </summary>
		public static void closeCap(ref TriangulationContainer tC, List<TriangulationPoint> ListOfHullPoints, bool switchOrientation)
		{
			constrainedTriangulationEdge borderEdge = getBorderEdge(ListOfHullPoints);
			borderEdge.ClosedHullKind = constrainedTriangulationEdge.ClosedHullKindDefinition.OuterHull;
			borderEdge.EdgeKind = constrainedTriangulationEdge.EdgeKindDefinition.ClosedHull;

			constrainedTriangulationContainer tmp3DMesh = new constrainedTriangulationContainer();
			bool ok = CreateTriangulationByEdges(tmp3DMesh, borderEdge, null, true);
			var lll = tmp3DMesh.GetTriangleList();
			// Swapping vertices reverses each triangle's winding and therefore its normal
			// direction.
			if (switchOrientation)
			{
				foreach (Triangle triangle in lll)
				{
					triangle.InvertNormalVectorByVertexSwitching();
				}
			}
			tC.ApplyData(lll);
		}

		/// <summary>
		/// Copies the points in reverse order, so [A,B,C] becomes C,B,A and its segments run C→B
		/// and B→A. This flips which side counts as left when cleanAtBorder picks its seed
		/// triangles.
		/// </summary>
		public static constrainedTriangulationEdge getBorderEdge(List<TriangulationPoint> pointList)
		{
			constrainedTriangulationEdge resultEdge = new constrainedTriangulationEdge();
			for (int i = pointList.Count - 1; i > -1; i -= 1)
			{
				resultEdge.addNewPoint(pointList[i]);
			}
			return resultEdge;
		}

		/// <summary>
		/// Takes the first three border points as the plane. If they cannot define a plane,
		/// Define3D's exception becomes the returned message.
		/// </summary>
		public static bool CreateTransformedBasePlaneTriangulation(ref constrainedTriangulationContainer tContainer, List<TriangulationPoint> border, out string mssg)
		{
			mssg = "";
			if (border.Count < 3)
			{
				mssg = "NOT ENOUGH POINTS: number of border points has to be at last 3";
				return false;
			}
			List<InterfacePointBase> planePoints = new List<InterfacePointBase>();
			for (int i = 0; i < 3; i++)
			{
				planePoints.Add(border[i]);
			}
			return CreateTransformedTriangulation(ref tContainer, planePoints, border, out mssg);
		}

		/// <summary>
		/// Looks for a non-degenerate triple of border points and requires every border point to
		/// lie on its plane. Both of these failures return false with mssg left empty.
		/// </summary>
		public static bool CreateTransformedTriangulation(ref constrainedTriangulationContainer tContainer, List<TriangulationPoint> border, out string mssg)
		{
			mssg = "";
			List<Point> planePoints = GetPlanePoints(border);
			if (planePoints == null)
			{
				return false;
			}

			Plane p = new Plane(new Triangle(planePoints[0], planePoints[1], planePoints[2]));
			if (!border.All(p.Contains))
			{
				return false;
			}
			return CreateTransformedTriangulation(ref tContainer, planePoints.Cast<InterfacePointBase>().ToList(), border, out mssg);
		}

		/// <summary>
		/// Keeps border[0] and border[1] fixed and takes the first later point that forms a valid
		/// triangle with them. For [A,B,C,D] with C collinear to A and B, it returns A,B,D. Throws
		/// on a null list and returns null for fewer than three points.
		/// </summary>
		private static List<Point> GetPlanePoints(IList<TriangulationPoint> border)
		{
			if (border == null)
			{
				throw new ArgumentNullException("Point list must be set, otherwise plane can not be computed");
			}
			if (border.Count < 3)
			{
				return null;
			}
			TriangulationPoint p1 = border[0];
			TriangulationPoint p2 = border[1];

			for (int i = 2; i < border.Count; i++)
			{
				if (Triangle.TryCreate(p1, p2, border[i], out _))
				{
					return new List<Point>() { p1, p2, border[i] };
				}
			}
			// no valid triangle found
			return null;
		}

		/// <summary>
		/// Copies the border coordinates into an edge and repeats border[0] at the end. For border
		/// A,B,C the vertices become A,B,C,A: the next overload skips the final vertex and closes
		/// A-B-C itself, while addBorderOnlys uses all four vertices to give the segments A-B, B-C
		/// and C-A.
		/// </summary>
		public static bool CreateTransformedTriangulation(ref constrainedTriangulationContainer tContainer, List<InterfacePointBase> planePoints, List<TriangulationPoint> border, out string mssg)
		{
			mssg = "";
			if (border.Count < 3)
			{
				mssg = "NOT ENOUGH POINTS: number of border points has to be at last 3";
				return false;
			}
			constrainedTriangulationEdge borderEdge = new constrainedTriangulationEdge();
			foreach (TriangulationPoint p in border)
			{
				borderEdge.AddNewVertex(p.X, p.Y, p.Z);
			}
			borderEdge.AddNewVertex(border[0].X, border[0].Y, border[0].Z);

			return CreateTransformedTriangulation(ref tContainer, planePoints, borderEdge, null, true, out mssg);
		}

		/// <summary>
		/// Expects borderEdge to end with a repeat of its first vertex. Each other vertex becomes a
		/// 2D point that keeps its 3D source and is transformed into the plane system. Constraints
		/// are the consecutive edges plus a closing edge. The triangulated 2D vertices are then
		/// replaced by their 3D sources before the triangles are stored.
		/// </summary>
		public static bool CreateTransformedTriangulation(ref constrainedTriangulationContainer tContainer, List<InterfacePointBase> planePoints, constrainedTriangulationEdge borderEdge, List<constrainedTriangulationEdge> innerEdgeList, bool doCleanAtBorder,
			out string mssg)
		{
			mssg = "";
			if (planePoints.Count < 3)
			{
				mssg = "NOT ENOUGH POINTS: At least 3 points must be defined by base plane";
				return false;
			}
			else if (borderEdge.VertexList.Count < 3)
			{
				mssg = "NOT ENOUGH POINTS: number of border points has to be at last 3";
				return false;
			}

			PlaneDefinition bPlane = null;
			galnono.CoordinateSystemTool.CoordinateSystem3D cs = null;

			try
			{
				bPlane = new PlaneDefinition();
				bPlane.Define3D(planePoints[0], planePoints[1], planePoints[2]);
			}
			catch (Exception ex)
			{
				mssg = "Definition of base plane failed:\r\n" + ex.Message;
				return false;
			}
			cs = new galnono.CoordinateSystemTool.CoordinateSystem3D();
			cs.Define3D(bPlane);

			PointSet pset = new PointSet();
			List<Edge> edgeList = new List<Edge>();
			// Stops one short of the end because the last vertex is the closing repeat; the
			// closing edge is built separately below.
			for (int i = 0; i < borderEdge.VertexList.Count - 1; i++)
			{
				constrainedTriangulationVertex tVertex = borderEdge.VertexList[i];
				triangulationPoint2D tpoint = new triangulationPoint2D(tVertex);
				tpoint.X = tVertex.X;
				tpoint.Y = tVertex.Y;
				tpoint.Z = tVertex.Z;
				int a = pset.Add(tpoint);
				cs.TransformIn(tpoint);
			}
			// For pset p0..p3 this gives p0-p1, p1-p2 and p2-p3, and the line after the loop adds
			// p3-p0.
			for (int j = 1; j < pset.Count; j++)
			{
				Edge tedge = new Edge(pset[j - 1], pset[j]);
				edgeList.Add(tedge);
			}
			Edge ledge = new Edge(pset[pset.Count - 1], pset[0]);
			edgeList.Add(ledge);

		// The search extents come from pset's transformed XY with a margin of 1.0. Each interior
		// breakline vertex is transformed twice, once as a segment end and once as the next start,
		// so pset holds repeated positions before RemoveMultiplePoints2d runs.
		if (innerEdgeList!=null)
		{
			if (innerEdgeList.Count>0)
			{
				GeoExtents extents = createExtents(pset);
				tContainer.InternalPointData.CreateSearchData(extents);
				addInnerEdgePointsTransf(tContainer, innerEdgeList, cs, ref pset, ref edgeList);
				pset.RemoveMultiplePoints2d();
			}
		}

			// An exception from the triangulator becomes the returned message instead of leaving
			// the method.
			ConstraintDelaunayTriangulation2d cdt;
			try
			{
				cdt = new ConstraintDelaunayTriangulation2d();
				cdt.TriangulationPoints = pset;
				cdt.Constraints = edgeList;
				cdt.Triangulate(true);
			}
			catch (Exception ex)
			{
				mssg = "Triangulation failed:\r\n" + ex.Message;
				return false;
			}

			// The casts require GetTriangles to return the same triangulationPoint2D objects that
			// were put in pset, because only those carry originalPoint3D.
			TriangleGroup tGroup = tContainer.GetStandardSolidgroup();
			foreach (triangulationPoint2D pt0 in pset)
			{
				int j = tContainer.PointList.Add(pt0.originalPoint3D);
			}
			foreach (Triangle trI in cdt.GetTriangles())
			{
				trI.SetVertices(((triangulationPoint2D)trI.Vertex1).originalPoint3D,((triangulationPoint2D)trI.Vertex2).originalPoint3D,((triangulationPoint2D)trI.Vertex3).originalPoint3D);
				tContainer.AddTriangleOriginal(tGroup, trI);
			}

			// Registers the 3D border as outer-hull segments so cleanAtBorder has hull edges to
			// start from.
			addBorderOnlys(ref tContainer, borderEdge);

			// The method returns true even when cleaning fails; any failure is reported only
			// through mssg.
			if (doCleanAtBorder)
			{
				tContainer.SetCalculationData();
				cleanAtBorder (ref tContainer, out mssg);
			}
			return true;
		}

		/// <summary>
		/// Wraps the polyline as an outer-hull border with no inner edges and turns on cleaning.
		/// </summary>
		public static bool CreateTriangulationByEdges(constrainedTriangulationContainer tContainer, GeoObjectPolyline3D polyline3D)
		{
			constrainedTriangulationEdge borderEdge = new constrainedTriangulationEdge(polyline3D);
			borderEdge.ClosedHullKind = constrainedTriangulationEdge.ClosedHullKindDefinition.OuterHull;
			return CreateTriangulationByEdges(tContainer, borderEdge, null, true);
		}

		/// <summary>
		/// Each breakline becomes an inner edge with default kinds, so it only constrains the
		/// result and never bounds the cleaning. A null breakLines list throws in the foreach.
		/// </summary>
		public static bool CreateTriangulationByEdges(ref constrainedTriangulationContainer tContainer, GeoObjectPolyline3D polyline3D, List<GeoObjectPolyline3D> breakLines)
		{
			constrainedTriangulationEdge borderEdge = new constrainedTriangulationEdge(polyline3D);
			borderEdge.ClosedHullKind = constrainedTriangulationEdge.ClosedHullKindDefinition.OuterHull;
			List<constrainedTriangulationEdge> innerEdgeList = new List<constrainedTriangulationEdge>();
			foreach (GeoObjectPolyline3D breakLine in breakLines)
			{
				innerEdgeList.Add(new constrainedTriangulationEdge(breakLine));
			}
			return CreateTriangulationByEdges(tContainer, borderEdge, innerEdgeList, true);
		}

		/// <summary>
		/// Holes become closed hulls marked InnerHull, which the cleaning flood cannot cross, while
		/// breaklines stay plain edges. Holes and breaklines must both be non-null here.
		/// </summary>
		public static bool CreateTriangulationByPolylinesOnly(constrainedTriangulationContainer tContainer, TriangleGroup tGroup,
			GeoObjectPolyline3D outline,
			List<GeoObjectPolyline3D> holes,
			List<GeoObjectPolyline3D> breaklines,
			bool debug3D = false)
		{
			constrainedTriangulationEdge borderEdge = new constrainedTriangulationEdge(outline);
			borderEdge.ClosedHullKind = constrainedTriangulationEdge.ClosedHullKindDefinition.OuterHull;
			List<constrainedTriangulationEdge> holesList = new List<constrainedTriangulationEdge>();
			foreach (GeoObjectPolyline3D hole in holes)
			{
				holesList.Add(new constrainedTriangulationEdge(
					hole, constrainedTriangulationEdge.EdgeKindDefinition.ClosedHull,
					constrainedTriangulationEdge.ClosedHullKindDefinition.InnerHull));
			}

			List<constrainedTriangulationEdge> breaklinesList = new List<constrainedTriangulationEdge>();
			foreach (GeoObjectPolyline3D breaky in breaklines)
			{
				breaklinesList.Add(new constrainedTriangulationEdge(breaky));
			}
			return CreateTriangulationByEdgesOnly(tContainer, tGroup, borderEdge, holesList, breaklinesList, true, debug3D);
		}

		/// <summary>
		/// Without a border, cleaning is turned off because there would be no outer-hull seed.
		/// Inner edges widen the extents, the search data is rebuilt over the union, and their
		/// points are added before each edge is split into breakline segments.
		/// </summary>
		public static bool CreateTriangulationByEdges(constrainedTriangulationContainer tContainer,
			constrainedTriangulationEdge borderEdge, List<constrainedTriangulationEdge> innerEdgeList, bool doCleanAtBorder)
		{
			GeoExtents extents = null;
			if (borderEdge != null)
			{
				extents = createExtents(borderEdge);
				tContainer.InternalPointData.CreateSearchData(extents);

				addBorderWithPointsChecked(tContainer, borderEdge);
			}
			else
			{
				doCleanAtBorder = false;
			}

			if (innerEdgeList != null)
			{
				// With no border the extents start empty, so they cover only the inner edges.
				if (extents == null)
				{
					extents = new GeoExtents();
				}

				// The list version of addToExtents adds another 1.0 offset. A border-only bound
				// therefore ends up 2.0 beyond the border when the inner edges lie inside it.
				addToExtents(extents, innerEdgeList);
				tContainer.InternalPointData.CreateSearchData(extents);

				addInnerEdgePoints(tContainer, innerEdgeList);
				foreach (constrainedTriangulationEdge innerEdge in innerEdgeList)
				{
					AddBreakline(tContainer, innerEdge);
				}
			}

			string mssg;
			return CreateTriangulationByInnerEdges(ref tContainer, doCleanAtBorder, out mssg);
		}

		/// <summary>
		/// Builds the search data once over the border, holes and breaklines. Holes are registered
		/// as hull segments that keep their InnerHull kind, and breaklines as simple edges.
		/// holesList must be non-null, but breakLines may be null.
		/// </summary>
		public static bool CreateTriangulationByEdgesOnly(constrainedTriangulationContainer tContainer,
			TriangleGroup tGroup,
			constrainedTriangulationEdge borderEdge,
			List<constrainedTriangulationEdge> holesList,
			List<constrainedTriangulationEdge> breakLines,
			bool doCleanAtBorder,
			bool debug3D)
		{
			GeoExtents extents = null;
			if (borderEdge != null)
			{
				extents = createExtents(borderEdge, holesList, breakLines);
				tContainer.InternalPointData.CreateSearchData(extents);
				addBorderWithPointsChecked(tContainer, borderEdge);
			}
			else
			{
				doCleanAtBorder = false;
			}

			foreach (constrainedTriangulationEdge hole in holesList)
			{
				addBorderWithPointsChecked(tContainer, hole);
			}

			if (breakLines != null)
			{
				foreach (constrainedTriangulationEdge breaky in breakLines)
				{
					AddBreakline(tContainer, breaky);
				}
			}

			string mssg;
			return CreateTriangulationByInnerEdges(tContainer, tGroup, doCleanAtBorder, out mssg, debug3D);
		}

		/// <summary>
		/// Returns false at the first constraint with an endpoint missing from the internal point
		/// set or a length under 0.001. isShort is set only in the length case, so a 0.0005-long
		/// edge gives false with isShort true.
		/// </summary>
		private static bool testConstraints(constrainedTriangulationContainer tContainer, List<valtenia.VectorGeometry.Edge> constraints,
			out bool isShort)
		{
			isShort = false;
			foreach (valtenia.VectorGeometry.Edge constr in constraints)
			{
				// Check if points are already in tContainer.internalPointData
				if (!tContainer.InternalPointData.PointSet.Contains(constr.StartPoint))
				{
					return false;
				}
				if (!tContainer.InternalPointData.PointSet.Contains(constr.EndPoint))
				{
					return false;
				}
				if (constr.Length < 0.001)
				{
					isShort = true;
					return false;
				}

			}
			return true;
		}

		/// <summary>
		/// Walks the list backwards so that RemoveAt does not shift entries still to be visited. It
		/// drops each edge with a missing endpoint or a length under 0.001.
		/// </summary>
		private static void checkConstraints(constrainedTriangulationContainer tContainer, List<valtenia.VectorGeometry.Edge> constraints)
		{
			for (int i = constraints.Count - 1; i >= 0; i--)
			{
				valtenia.VectorGeometry.Edge constr = constraints[i];
				// Check if points are already in tContainer.internalPointData
				if (!tContainer.InternalPointData.PointSet.Contains(constr.StartPoint))
				{
					constraints.RemoveAt(i);
				}
				else if (!tContainer.InternalPointData.PointSet.Contains(constr.EndPoint))
				{
					constraints.RemoveAt(i);
				}
				else if (constr.Length < 0.001)
				{
					constraints.RemoveAt(i);
				}
			}
		}

		/// <summary>
		/// Triangulates all container points, using the container's simple edges as constraints. An
		/// empty result is an error. Cleaning does not change the return value, and
		/// REALLYSetCalculationData runs last.
		/// </summary>
		public static bool CreateTriangulationByInnerEdges(ref constrainedTriangulationContainer tContainer, bool doCleanAtBorder, out string mssg)
		{
			mssg = "";
			if (tContainer.PointList.Count < 3)
			{
				mssg = "No enough points in 3D container: " + tContainer.PointList.Count + " (at least 3 necessary)";
				return false;

			}

			tContainer.InternalPointData.iniHashSet();

			var ConstraintDelaunay = new ConstraintDelaunayTriangulation2d();
			ConstraintDelaunay.TriangulationPoints = tContainer.PointList;
			ConstraintDelaunay.Constraints = tContainer.InternalEdgeData.getSimpleEdges();
			bool isShort;
			// Whatever testConstraints finds, the constraints go to Triangulate unchanged.
			var test=testConstraints(tContainer,ConstraintDelaunay.Constraints, out isShort);
			ConstraintDelaunay.Triangulate(true);
			List<Triangle> triangles = ConstraintDelaunay.GetTriangles();

			if (triangles.Count == 0)
			{
				mssg = "Triangulation Err!";
				return false;
			}

			((TriangulationContainer)tContainer).ApplyData(triangles);
			if (doCleanAtBorder)
			{
				bool ok = cleanAtBorder(ref tContainer, out mssg);
			}
			tContainer.REALLYSetCalculationData();
			return true;
		}

		/// <summary>
		/// Does the same as the overload above, except that it first filters the constraints
		/// through checkConstraints and puts the triangles into tGroup.
		/// </summary>
		public static bool CreateTriangulationByInnerEdges(constrainedTriangulationContainer tContainer, TriangleGroup tGroup, bool doCleanAtBorder, out string mssg, bool debug3D)
		{
			mssg = "";
			if (tContainer.PointList.Count < 3)
			{
				mssg = "No enough points in 3D container: " + tContainer.PointList.Count + " (at least 3 necessary)";
				return false;

			}

			tContainer.InternalPointData.iniHashSet();





			var ConstraintDelaunay = new ConstraintDelaunayTriangulation2d();
			ConstraintDelaunay.TriangulationPoints = tContainer.PointList;
			ConstraintDelaunay.Constraints = tContainer.InternalEdgeData.getSimpleEdges();
			checkConstraints(tContainer, ConstraintDelaunay.Constraints);
			ConstraintDelaunay.Triangulate(true);
			List<Triangle> triangles = ConstraintDelaunay.GetTriangles();

			if (triangles.Count == 0)
			{
				mssg = "Triangulation Err!";
				return false;
			}

			tContainer.ApplyData(triangles, tGroup, null, null, true);
			if (doCleanAtBorder)
			{
				bool ok = cleanAtBorder(ref tContainer, out mssg);
			}
			tContainer.REALLYSetCalculationData();
			return true;
		}

		/// <summary>
		/// Resets all triangle and edge flags to false. Each outer-hull segment seeds its left
		/// triangle and is flagged as a barrier, and each inner-hull segment is only flagged. The
		/// flood marks every triangle it reaches, and the flags then decide the removal. With no
		/// seeds it returns false without removing anything.
		/// </summary>
		public static bool cleanAtBorder(ref constrainedTriangulationContainer tContainer, out string mssg)
		{
			mssg = "";
			tContainer.SetCalculationData();

			tContainer.InternalCalculationData.NeighbourTool.ResetAdditionalTriangleFlag(false);
			tContainer.InternalCalculationData.NeighbourTool.InitNeighbourEdgeAdditionalFlag(false);
			List<TriangulationNeighbourTool.NeighbourTriangle> startList = new List<TriangulationNeighbourTool.NeighbourTriangle>();
			foreach (TriangulationNeighbourTool.NeighbourEdge nbedge in tContainer.InternalCalculationData.NeighbourTool.ListOfNeighbourEdges)
			{
				if (nbedge.OriginalUserEdge != null)
				{
					TriangulationNeighbourTool.NeighbourTriangle leftTri = GetLeftTriangle(nbedge);
					if (leftTri != null)
					{
						constrainedTriangulationEdge cEdge = (constrainedTriangulationEdge)nbedge.OriginalUserEdge;

						// Only edges that have a left triangle are flagged. The interior must lie
						// to the left of each outer segment's direction, or the flood starts
						// outside.
						if (cEdge.ClosedHullKind== constrainedTriangulationEdge.ClosedHullKindDefinition.OuterHull)
						{
							startList.Add(leftTri);
							nbedge.AdditionalFlag = true;
						}
						else if(cEdge.ClosedHullKind == constrainedTriangulationEdge.ClosedHullKindDefinition.InnerHull)
						{
							nbedge.AdditionalFlag = true;
						}

					}
				}
			}

			if (startList.Count > 0)
			{
				foreach (TriangulationNeighbourTool.NeighbourTriangle tri in startList)
				{
					SearchModeVertexOnTriangleAddInsideTrianglesIterative(tri);
				}
			}
			else
			{
				mssg = "Start triangles for cleaning unavailable";
				return false;
			}

			tContainer.InternalCalculationData.NeighbourTool.RemoveTriangleFromOriginalByAdditionalFlag(false);
			return true;
		}

		/// <summary>
		/// Returns a triangle only for ClosedHullSegment user edges. Breakline simple edges
		/// therefore never seed the flood and never block it.
		/// </summary>
		private static TriangulationNeighbourTool.NeighbourTriangle GetLeftTriangle(TriangulationNeighbourTool.NeighbourEdge nbedge)
		{
			TriangulationNeighbourTool.NeighbourTriangle leftTri = null;

			if (nbedge.OriginalUserEdge != null)
			{
				constrainedTriangulationEdge cEdge =
					(constrainedTriangulationEdge)nbedge.OriginalUserEdge;
				if (cEdge.EdgeKind == constrainedTriangulationEdge.EdgeKindDefinition.ClosedHullSegment)
				{
					leftTri = nbedge.GetLeftNeighbour3D();
				}
			}
			return leftTri;
		}

		/// <summary>
		/// A depth-first flood over neighbours that uses an explicit stack instead of recursion. A
		/// triangle can be pushed more than once, and the flag check on pop skips the repeats. It
		/// never crosses a flagged edge or re-enters a flagged triangle.
		/// </summary>
		private static void SearchModeVertexOnTriangleAddInsideTrianglesIterative(TriangulationNeighbourTool.NeighbourTriangle starttri)
		{
			Stack<TriangulationNeighbourTool.NeighbourTriangle> TriangleList = new Stack<TriangulationNeighbourTool.NeighbourTriangle>();
			TriangleList.Push(starttri);
			TriangulationNeighbourTool.NeighbourTriangle CurrTriangle = null;
			TriangulationNeighbourTool.NeighbourTriangle NextTriangle = null;
			TriangulationNeighbourTool.NeighbourEdge NextEdge = null;
			while (TriangleList.Count > 0)
			{
				CurrTriangle = TriangleList.Pop();
				if (!CurrTriangle.AdditionalFlag)
				{
					CurrTriangle.AdditionalFlag = true;
					// Neighbour indices run from 1 to 3, not from 0.
					for (int i = 1; i <= 3; i++)
					{
						NextTriangle = CurrTriangle.GetNeighbourByIndex(i);
						NextEdge = CurrTriangle.GetNeighbourEdgeByIndex(i);
						if (NextTriangle != null && !(NextEdge == null) && !NextEdge.AdditionalFlag && !NextTriangle.AdditionalFlag)
						{
							TriangleList.Push(NextTriangle);
						}
					}
				}
			}
		}

		/// <summary>
		/// Adds every inner-edge vertex through the checked insert, which needs the search data
		/// built by the caller.
		/// </summary>
		private static void addInnerEdgePoints(constrainedTriangulationContainer tContainer, List<constrainedTriangulationEdge> innerEdgeList)
		{
			foreach (constrainedTriangulationEdge cEdge in innerEdgeList)
			{
				foreach (constrainedTriangulationVertex po in cEdge.VertexList)
				{
					constrainedTriangulationVertex po2 =
						tContainer.InternalPointData.AddPointWithCheck(po);
				}
			}
		}

		/// <summary>
		/// Every endpoint gets its own transformed copy, plus one extra copy of the first vertex.
		/// For vertices V0, V1 and V2 this adds five points (V0 twice, V1 twice, V2 once) and two
		/// edges. Indexing [0] fails on an empty vertex list.
		/// </summary>
		private static void addInnerEdgePointsTransf(constrainedTriangulationContainer tContainer, List<constrainedTriangulationEdge> innerEdgeList, galnono.CoordinateSystemTool.CoordinateSystem3D coordSys, ref PointSet listOfPoints, ref List<Edge> listOfEdges)
		{


			foreach (constrainedTriangulationEdge cEdge in innerEdgeList)
			{
				triangulationPoint2D points2D;
				points2D = null;
				triangulationPoint2D points2D2;
				points2D2 = null;
				triangulationPoint2D start_p = getTransfVertex(coordSys, ref listOfPoints, cEdge.VertexList[0]);

				for (int i = 1; i < cEdge.VertexList.Count; i++)
				{

					points2D = getTransfVertex(coordSys, ref listOfPoints, cEdge.VertexList[i - 1]);
					points2D2 = getTransfVertex(coordSys, ref listOfPoints, cEdge.VertexList[i]);

					listOfEdges.Add(new Edge(points2D, points2D2));
				}
			}
		}

		/// <summary>
		/// The constructor keeps vIN as the 3D source, and the copied coordinates are then
		/// transformed into plane coordinates in place before the point is appended.
		/// </summary>
		private static triangulationPoint2D getTransfVertex(
			galnono.CoordinateSystemTool.CoordinateSystem3D coordSys, ref PointSet listOfPoints,
			constrainedTriangulationVertex vIN)
		{
			triangulationPoint2D tp2d = new triangulationPoint2D(vIN);
			tp2d.X = vIN.X;
			tp2d.Y = vIN.Y;
			tp2d.Z = vIN.Z;
			coordSys.TransformIn(tp2d);
			listOfPoints.Add(tp2d);
			return tp2d;
		}

		/// <summary>
		/// A breakline with n vertices yields n-1 simple edges that keep the source's hull kind;
		/// fewer than two vertices add nothing. The vertices returned by AddPointCheckFast, not the
		/// inputs, form each segment.
		/// </summary>
		public static void AddBreakline(constrainedTriangulationContainer tContainer,
			constrainedTriangulationEdge BreakLine)
		{
			constrainedTriangulationVertex v1 = null, v2 = null;

			if (BreakLine.VertexList.Count > 1)
			{
				constrainedTriangulationEdge tEdge = null;
				for (int i = 1; i < BreakLine.VertexList.Count; i++)
				{
					v1 = tContainer.InternalPointData.AddPointCheckFast(BreakLine.VertexList[i - 1]);
					v2 = tContainer.InternalPointData.AddPointCheckFast(BreakLine.VertexList[i]);
					tEdge = new constrainedTriangulationEdge();
					tEdge.EdgeKind = constrainedTriangulationEdge.EdgeKindDefinition.SimpleEdge;
					tEdge.ClosedHullKind = BreakLine.ClosedHullKind;
					tEdge.AddNewVertex(v1);
					tEdge.AddNewVertex(v2);
					tContainer.InternalEdgeData.AddEdge(tEdge);
				}
			}
		}

		/// <summary>
		/// Does the same as addBorderWithPointsChecked, but resolves points through
		/// AddPointCheckFast.
		/// </summary>
		public static void addBorderWithPoints(ref constrainedTriangulationContainer tContainer,
			ref constrainedTriangulationEdge borderEdge)
		{
			constrainedTriangulationVertex v1 = null, v2 = null;

			if (borderEdge.VertexList.Count > 1)
			{
				constrainedTriangulationEdge tEdge = null;
				for (int i = 1; i < borderEdge.VertexList.Count; i++)
				{
					v1 = tContainer.InternalPointData.AddPointCheckFast(borderEdge.VertexList[i - 1]);
					v2 = tContainer.InternalPointData.AddPointCheckFast(borderEdge.VertexList[i]);
					tEdge = new constrainedTriangulationEdge();
					tEdge.EdgeKind = constrainedTriangulationEdge.EdgeKindDefinition.ClosedHullSegment;
					tEdge.ClosedHullKind = borderEdge.ClosedHullKind;
					tEdge.AddNewVertex(v1);
					tEdge.AddNewVertex(v2);

					tContainer.InternalEdgeData.AddEdge(tEdge);
				}
			}
		}

		/// <summary>
		/// Splits the border into ClosedHullSegment edges that carry its hull kind. Interior
		/// vertices are inserted twice, as one segment's end and the next segment's start. Callers
		/// create the search data before calling.
		/// </summary>
		public static void addBorderWithPointsChecked(constrainedTriangulationContainer tContainer,
			constrainedTriangulationEdge borderEdge)
		{
			constrainedTriangulationVertex v1 = null, v2 = null;

			if (borderEdge.VertexList.Count > 1)
			{
				constrainedTriangulationEdge tEdge = null;
				for (int i = 1; i < borderEdge.VertexList.Count; i++)
				{
					v1 =
						tContainer.InternalPointData.AddPointWithCheck(borderEdge.VertexList[i - 1]);
					v2 =
						tContainer.InternalPointData.AddPointWithCheck(borderEdge.VertexList[i]);
					tEdge = new constrainedTriangulationEdge();
					tEdge.EdgeKind = constrainedTriangulationEdge.EdgeKindDefinition.ClosedHullSegment;
					tEdge.ClosedHullKind = borderEdge.ClosedHullKind;
					tEdge.AddNewVertex(v1);
					tEdge.AddNewVertex(v2);

					tContainer.InternalEdgeData.AddEdge(tEdge);
				}
			}
		}

		/// <summary>
		/// Uses the border's own vertices without any container lookup and always marks the
		/// segments OuterHull, whatever the border's kind.
		/// </summary>
		private static void addBorderOnlys(ref constrainedTriangulationContainer tContainer,
			constrainedTriangulationEdge borderEdge)
		{
			List<constrainedTriangulationVertex> vx = new List<constrainedTriangulationVertex>();
			if (borderEdge.VertexList.Count > 1)
			{
				constrainedTriangulationEdge tEdge = null;
				for (int i = 1; i < borderEdge.VertexList.Count; i++)
				{
					tEdge = new constrainedTriangulationEdge();
					tEdge.EdgeKind = constrainedTriangulationEdge.EdgeKindDefinition.ClosedHullSegment;
					tEdge.ClosedHullKind = constrainedTriangulationEdge.ClosedHullKindDefinition.OuterHull;
					tEdge.AddNewVertex(borderEdge.VertexList[i - 1]);
					tEdge.AddNewVertex(borderEdge.VertexList[i]);
					tContainer.InternalEdgeData.AddEdge(tEdge);
				}
			}
		}

		/// <summary>
		/// The box covers only X and Y, with a margin of 1.0; Z is ignored.
		/// </summary>
		private static GeoExtents createExtents(constrainedTriangulationEdge borderEdge)
		{
			GeoExtents resultExtents = new GeoExtents();

			addToExtents(resultExtents, borderEdge);
			resultExtents.ExtendByOffset(1.0);
			return resultExtents;
		}

		/// <summary>
		/// Adds the holes and any breaklines to the box, then applies a single 1.0 margin.
		/// </summary>
		private static GeoExtents createExtents(constrainedTriangulationEdge borderEdge,
			List<constrainedTriangulationEdge> holesList,
			List<constrainedTriangulationEdge> breakLines)
		{
			GeoExtents resultExtents = new GeoExtents();

			addToExtents(resultExtents, borderEdge);
			holesList.ForEach(h => addToExtents(resultExtents, h));
			breakLines?.ForEach(b => addToExtents(resultExtents, b));
			resultExtents.ExtendByOffset(1.0);
			return resultExtents;
		}

		/// <summary>
		/// The 1.0 margin is applied once after all the edges and adds to any margin already
		/// present.
		/// </summary>
		private static void addToExtents(GeoExtents extents,
			List<constrainedTriangulationEdge> EdgeList)
		{
			foreach (constrainedTriangulationEdge cEdge in EdgeList)
			{
				addToExtents(extents, cEdge);
			}
			extents.ExtendByOffset(1.0);
		}

		/// <summary>
		/// Only X and Y widen the box.
		/// </summary>
		private static void addToExtents(GeoExtents extents, constrainedTriangulationEdge locEdge)
		{
			foreach (constrainedTriangulationVertex cV in locEdge.VertexList)
			{
				bool found = extents.ExtendByCoord(cV.X, cV.Y);
			}
		}

		/// <summary>
		/// Called on already transformed points, so this box is in plane coordinates rather than
		/// original ones.
		/// </summary>
		private static GeoExtents createExtents(PointSet pS)
		{
			GeoExtents resultExtents = new GeoExtents();

			foreach (InterfacePointBase p1 in pS)
			{
				bool found = resultExtents.ExtendByCoord(p1.X, p1.Y);
			}
			resultExtents.ExtendByOffset(1.0);
			return resultExtents;
		}
	}
}
