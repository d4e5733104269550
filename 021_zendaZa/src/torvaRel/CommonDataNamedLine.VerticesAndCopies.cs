/*
 * Maintains the ordered vertex list of a named line: it creates, adds, inserts, removes and
 * reverses vertices, copies the line, transforms it, and draws highlight overlays. Vertices and
 * lines are built through the overridable CallCreateVertex and CallCreateLine, so a derived line
 * gets its own vertex and line types on every create and copy path. A vertex's Radius belongs to
 * the segment that runs from it to the next vertex, which is why Reverse shifts radii and the arc
 * checks look at the second-last vertex. On a closed line the last vertex repeats the first, and
 * the counting, index wrapping and Transform code all allow for that.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using solsaBex;
using solvino.drareTra;
using lorlaZa;
using dalbetia;
using telsaLor;
using caldero;
using galnono;
using jaldavex;

namespace torvaRel;

public partial class CommonDataNamedLine : BaseClassReferenceGUID, SerializationInterface, garvotor_interface_transformable, garvotor_interface_drawable, isl_interface_property, garvotor_interface_grip, garvotor_interface_grip_selection, garvotor_interface_named_curve, garvotor_interface_remove, InterfaceComplexCurve, InterfaceCurveBase, IFGeometricCurveComplex, IFGeometricCurveComplexAccess, IFGeometricCurve, IFGeometricBase, isl_interface_commonDataNamedLine, isl_interface_dwgdxf_CHECKEXPORT, garvotor_interface_interactiveSelection, dalbetia_interface, isl_interface_UndoObject, IGeoInsideSelection, ILinkedObjects, UndoBaseSolution.IUndoConnection, IInteractiveObjectStateAccess, IBufferedDrawableEmbedded, solvino.CalleVia.ICalleViaImportUpdatable
{
    /// <summary>
    /// Removes the given vertex and then every remaining vertex within 0.0001 of it in 3D. The
    /// closed state is read before any removal, and Close is called again afterwards if the line
    /// was closed.
    /// </summary>
    public void RemoveOverlappingVertices(CommonDataLineVertex removevertex)
	{
		double num = 0.0001;
		bool lineisClosed = IsClosed();
		bool succeeded = vertexList.Remove(removevertex);
		// The loop runs backwards so that RemoveAt does not shift the indices still to be visited.
		for (int i = vertexList.Count - 1; i >= 0; i--)
		{
			double distance = GeometrieManager.GeoTool.Get().PointDistance3D(removevertex, vertexList[i]);
			if (distance < num)
			{
				vertexList.RemoveAt(i);
			}
		}
		if (lineisClosed)
		{
			Close();
		}
	}

	/// <summary>
	/// Factory hook for vertices, which a derived line overrides. Every vertex created in this file
	/// comes from here.
	/// </summary>
	public virtual CommonDataLineVertex CallCreateVertex()
	{
		return new CommonDataLineVertex();
	}

	/// <summary>
	/// Factory hook for lines, which the copy methods use so that a copy keeps the derived type.
	/// </summary>
	public virtual CommonDataNamedLine CallCreateLine()
	{
		return new CommonDataNamedLine();
	}

	/// <summary>
	/// Adds deltaZ to every vertex; for example, Z 10.0 with deltaZ -2.5 becomes 7.5.
	/// </summary>
	public void ChangeHeights(double deltaZ)
	{
		foreach (valtenia.VectorGeometry.Point vertex in vertexList)
		{
			vertex.Z += deltaZ;
		}
	}

	public virtual double GetStartStation()
	{
		return 0.0;
	}

	/// <summary>
	/// Uses the display value of the last station from GetMaxStations, and falls back to
	/// GetStartStation, 0 here, if that station is null.
	/// </summary>
	public virtual double GetEndStation()
	{
		GetMaxStations(out var _, out var endStation);
		if (endStation != null)
		{
			return endStation.DisplayStationValue;
		}
		return GetStartStation();
	}

	/// <summary>
	/// Loads this line into a temporary axis and wraps the station values of the axis's first and
	/// last stations.
	/// </summary>
	public virtual void GetMaxStations(out CommonDataBaseStation startStation, out CommonDataBaseStation endStation)
	{
		dalnoRix.EQPAxisTool.EQPTAxisDef temp_axis = new dalnoRix.EQPAxisTool.EQPTAxisDef();
		AddLineDataToAxis(temp_axis);
		startStation = new CommonDataBaseStation(temp_axis.GetFirstStation().StationValue);
		endStation = new CommonDataBaseStation(temp_axis.GetLastStation().StationValue);
	}

	public virtual CommonDataNamedLine CreateCopy()
	{
		return CreateCopy(fullCopy: false);
	}

	/// <summary>
	/// Copies every vertex into a new line of the derived type, passing the new line to each vertex
	/// copy. Name, code, styles and labeling are copied only when fullCopy is true.
	/// </summary>
	public virtual CommonDataNamedLine CreateCopy(bool fullCopy)
	{
		CommonDataNamedLine newline = CallCreateLine();
		foreach (CommonDataLineVertex item in vertexList)
		{
			CommonDataLineVertex vertex = item;
			newline.vertexList.Add(vertex.CreateCopy(newline));
		}

		if (fullCopy)
		{
			CopyProperties(newline);
		}

		return newline;
	}

	/// <summary>
	/// Styles are copied through their own CreateCopy when present. ParentLinegroup is assigned
	/// directly, so the copy refers to the same group object.
	/// </summary>
	private void CopyProperties(CommonDataNamedLine newline)
	{
		newline.name = name;
		newline.lineCode = lineCode;
		newline.ParentLinegroup = ParentLinegroup;

        if (LineStyle != null)
        {
            newline.LineStyle = LineStyle.CreateCopy();
        }

        if (SurfaceStyle != null)
        {
			newline.SurfaceStyle = SurfaceStyle.CreateCopy();
		}

        newline.showLabel = showLabel;
		newline.nameLabeling = nameLabeling;
		newline.lengthLabeling = lengthLabeling;
		newline.useBackgroundColorForText = useBackgroundColorForText;
		newline.textBackgroundColor = textBackgroundColor;
		newline.textSize = textSize;
		newline.UseGripPoints = UseGripPoints;
	}

	/// <summary>
	/// The line type comes from typeProvider and the vertices from this line. Only base vertex data
	/// is moved into vertices made by the new line's factory; ParentLine is not set here, and
	/// SetVertexParentReference can assign it.
	/// </summary>
	public CommonDataNamedLine CreateCopy(CommonDataNamedLine typeProvider)
	{
		CommonDataNamedLine newline = typeProvider.CallCreateLine();
		foreach (CommonDataLineVertex item in vertexList)
		{
			CommonDataLineVertex vertex = item;
			CommonDataLineVertex newvertex = newline.CallCreateVertex();
			vertex.CopyBaseVertexDataTo(newvertex);
			newline.VertexList.Add(newvertex);
		}

		return newline;
	}

	public static CommonDataNamedLine CreateCopy(CommonDataNamedLine vertexProvider, CommonDataNamedLine typeProvider)
	{
		return vertexProvider.CreateCopy(typeProvider);
	}

	/// <summary>
	/// Builds a vertex that takes its plan position from stationCoords and its height, radius and
	/// description from the station. The station is then linked back to the vertex. The vertex is
	/// not added to the list.
	/// </summary>
	public virtual CommonDataLineVertex CreateVertexByStation(CommonDataProfileLineStation station, solsaBex.InterfacePointBase stationCoords)
	{
		CommonDataLineVertex vertex = CreateVertex();
		vertex.X = stationCoords.X;
		vertex.Y = stationCoords.Y;
		vertex.Z = station.Height;
		vertex.Radius = station.Radius;
		vertex.Description = station.Description;
		station.OriginalLink = new CommonDataLineVertexLinkGUID(vertex);
		return vertex;
	}

	/// <summary>
	/// The CreateVertex overloads only build a vertex; none of them adds it to the list or sets
	/// ParentLine.
	/// </summary>
	public CommonDataLineVertex CreateVertex()
	{
		return CallCreateVertex();
	}

	public CommonDataLineVertex CreateVertex(double xc, double yc, double zc)
	{
		CommonDataLineVertex vertex = CallCreateVertex();
		vertex.X = xc;
		vertex.Y = yc;
		vertex.Z = zc;
		return vertex;
	}

	public CommonDataLineVertex CreateVertex(solsaBex.InterfacePointBase original)
	{
		CommonDataLineVertex vertex = CallCreateVertex();
		vertex.X = original.X;
		vertex.Y = original.Y;
		vertex.Z = original.Z;
		return vertex;
	}

	public CommonDataLineVertex CreateVertex(CommonDataNamedPoint original)
	{
		CommonDataLineVertex vertex = CallCreateVertex();
		vertex.SetData(original);
		return vertex;
	}

	/// <summary>
	/// Passes the original vertex, its coordinates and its radius to the five-argument AddVertex.
	/// </summary>
	public CommonDataLineVertex CreateLink(CommonDataLineVertex original)
	{
		return AddVertex(original, original.X, original.Y, original.Z, original.Radius);
	}

	/// <summary>
	/// Copies only coordinates, radius and construction type into a new vertex that is not added to
	/// the list.
	/// </summary>
	public CommonDataLineVertex CopyVertex(CommonDataLineVertex original)
	{
		CommonDataLineVertex vertex = CallCreateVertex();
		vertex.SetCoord(original.X, original.Y, original.Z);
		vertex.Radius = original.Radius;
		vertex.ConstructionType = original.ConstructionType;
		return vertex;
	}

	/// <summary>
	/// A CommonDataNamedPoint goes through SetData; any other point contributes only its
	/// coordinates. The vertex is then owned by this line and appended.
	/// </summary>
	public virtual CommonDataLineVertex AddPoint(solsaBex.InterfacePointNamed original)
	{
		CommonDataLineVertex copyVertex;
		if (original is CommonDataNamedPoint commonData)
		{
			copyVertex = CreateVertex(commonData);
		}
		else
		{
			copyVertex = CreateVertex(original);
		}

		copyVertex.ParentLine = this;
		vertexList.Add(copyVertex);
		return copyVertex;
	}

	public virtual CommonDataLineVertex AddNamedPoint(CommonDataNamedPoint original)
	{
		CommonDataLineVertex copyVertex = CreateVertex(original);
		copyVertex.ParentLine = this;
		vertexList.Add(copyVertex);
		return copyVertex;
	}

	/// <summary>
	/// The AddNewPoint overloads create a vertex, set this line as its parent and append it.
	/// </summary>
	public CommonDataLineVertex AddNewPoint(solsaBex.InterfacePointBase point)
	{
		CommonDataLineVertex vertex = CallCreateVertex();
		vertex.X = point.X;
		vertex.Y = point.Y;
		vertex.Z = point.Z;
		vertex.ParentLine = this;
		vertexList.Add(vertex);
		return vertex;
	}

	public CommonDataLineVertex AddNewPoint(double xc, double yc, double zc)
	{
		CommonDataLineVertex vertex = CallCreateVertex();
		vertex.SetCoord(xc, yc, zc);
		vertex.ParentLine = this;
		vertexList.Add(vertex);
		return vertex;
	}

	public CommonDataLineVertex AddNewPoint(double xc, double yc, double zc, double radius)
	{
		CommonDataLineVertex vertex = CallCreateVertex();
		vertex.SetCoord(xc, yc, zc);
		vertex.Radius = radius;
		vertex.ParentLine = this;
		vertexList.Add(vertex);
		return vertex;
	}

	/// <summary>
	/// Takes ownership by reassigning ParentLine and appending; the vertex is not removed from any
	/// other list.
	/// </summary>
	public void AddExistingVertex(CommonDataLineVertex vertex)
	{
		vertex.ParentLine = this;
		vertexList.Add(vertex);
	}

	/// <summary>
	/// The new last vertex has no outgoing segment, so its radius is cleared. For example, [A,
	/// B(r=5), C] becomes [A, B(r=0)]; an empty list is left alone.
	/// </summary>
	public void RemoveLastVertex()
	{
		if (vertexList.Count > 0)
		{
			vertexList.RemoveAt(vertexList.Count - 1);
			if (vertexList.Count > 0)
			{
				vertexList[vertexList.Count - 1].Radius = 0.0;
			}
		}
	}

	public void RemoveExistingVertex(CommonDataLineVertex vertex)
	{
		if (vertexList.Contains(vertex))
		{
			vertexList.Remove(vertex);
		}
	}

	/// <summary>
	/// Negative or too-large indices are ignored without error.
	/// </summary>
	public void RemoveExistingVertex(int index)
	{
		if (index < 0)
		{
			return;
		}
		if (index < vertexList.Count)
		{
			vertexList.RemoveAt(index);
		}
	}

	/// <summary>
	/// Returns the live vertex list, not a copy.
	/// </summary>
	public virtual IEnumerable<InterfacePointBase> GetCheckPoints()
	{
		return vertexList;
	}

	/// <summary>
	/// Reverses the line whenever the signed plan area of its polyline is negative.
	/// </summary>
	public void CheckDirection()
	{
		if (CreatePolyline2D().CalculateArea() < 0.0)
		{
			Reverse();
		}
	}

	/// <summary>
	/// After reversal each vertex takes the negated radius of the vertex that followed it, so each
	/// arc stays on its segment with its bend direction flipped. For example, [A(r1), B(r2), C(0)]
	/// becomes [C(-r2), B(-r1), A(0)]. The list must not be empty.
	/// </summary>
	public virtual void Reverse()
	{
		vertexList.Reverse();
		double temp = vertexList[0].Radius;
		for (int i = 0; i < vertexList.Count - 1; i++)
		{
			vertexList[i].Radius = vertexList[i + 1].Radius * -1.0;
		}

		vertexList[vertexList.Count - 1].Radius = temp * -1.0;
	}

	/// <summary>
	/// The repeated closing vertex of a closed line is not counted.
	/// </summary>
	public int GetRealVertexCount()
	{
		if (!IsClosed())
		{
			return vertexList.Count;
		}
		return vertexList.Count - 1;
	}

	/// <summary>
	/// On an open line, an out-of-range index returns false and realIndex keeps the raw index. On a
	/// closed line it wraps by Count-1. With Count 5 (4 distinct vertices), -1 maps to 3 and 5 maps
	/// to 1. Only one step past either end is wrapped.
	/// </summary>
	public bool GetRealIndex(int index, out int realIndex)
	{
		realIndex = index;
		if (!IsClosed())
		{
			if (index < 0 || index > vertexList.Count - 1)
			{
				return false;
			}
		}
		else if (index < 0)
		{
			realIndex = vertexList.Count - 1 + index;
		}
		else if (index > vertexList.Count - 1)
		{
			realIndex = index - (vertexList.Count - 1);
		}
		return true;
	}

	/// <summary>
	/// Returns realIndex whatever GetRealIndex reports, so on an open line index 0 yields -1 and
	/// the caller must range-check it.
	/// </summary>
	public int GetAlwaysPreviousIndex(int index)
	{
		bool found = GetRealIndex(index - 1, out var realIndex);
		return realIndex;
	}

	public int GetAlwaysNextIndex(int index)
	{
		GetRealIndex(index + 1, out var realIndex);
		return realIndex;
	}

	/// <summary>
	/// Returns null when no previous vertex exists on an open line.
	/// </summary>
	public CommonDataLineVertex GetAlwaysPrevious(int index)
	{
		if (GetRealIndex(index - 1, out var realIndex))
		{
			return vertexList[realIndex];
		}
		return null;
	}

	/// <summary>
	/// Returns null when no next vertex exists on an open line.
	/// </summary>
	public CommonDataLineVertex GetAlwaysNext(int index)
	{
		if (GetRealIndex(index + 1, out var realIndex))
		{
			return vertexList[realIndex];
		}
		return null;
	}

	/// <summary>
	/// On a closed line, index 0 and the last index both resolve to vertex 0 and set
	/// isZeroCrossing. With Count 5, index 0 gives prev 3, cur 0 and next 1. An index past the end
	/// shows a message and returns three nulls.
	/// </summary>
	public (CommonDataLineVertex prev, CommonDataLineVertex cur, CommonDataLineVertex next) GetPointTriple(int index, out bool isZeroCrossing)
	{
		CommonDataLineVertex prev = null;
		CommonDataLineVertex cur = null;
		CommonDataLineVertex next = null;
		isZeroCrossing = false;
		if (index <= vertexList.Count - 1)
		{
			prev = GetAlwaysPrevious(index);
			if (IsClosed())
			{
				if (index == 0 || index == vertexList.Count - 1)
				{
					cur = vertexList[0];
					isZeroCrossing = true;
				}
				else
				{
					cur = vertexList[index];
				}
			}
			else
			{
				cur = vertexList[index];
			}

			next = GetAlwaysNext(index);
		}
		else
		{
			garvotorMessageBox.ShowMessage(A.Traduction.afareTextTrim(1549), A.Traduction.afareTextTrim(1549), null);
		}

		return (prev, cur, next);
	}

	public bool HasSameOrientation(CommonDataNamedLine other)
	{
		return IsCounterClockwise() == other.IsCounterClockwise();
	}

	/// <summary>
	/// True for lines of at most four vertices whose arc-approximated plan area is below 0.001 in
	/// absolute value.
	/// </summary>
	public bool IsCriticalPolygon()
	{
		if (vertexList.Count <= 4 && Math.Abs(CreateArcPolyline3D(5.0, 0.02).CalculateArea2D()) < 0.001)
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// The second-last vertex holds the radius of the last segment.
	/// </summary>
	public bool IsLastSegmentArc()
	{
		bool isArc = false;
		if (vertexList.Count > 1 && GetSecondLastVertex().IsArc())
		{
			isArc = true;
		}

		return isArc;
	}

	/// <summary>
	/// Appends one vertex at the start of each curve, taking the radius from arcs, plus one at the
	/// end of the last curve, so n curves add n+1 vertices and an empty list adds nothing.
	/// </summary>
	public void CreateByConnectedCurve(GeometrieManager.GeoConnectedCurve geocurve)
	{
		GeometrieManager.GeoCurve curve = null;
		foreach (GeometrieManager.GeoCurve curve2 in geocurve.CurveList)
		{
			GeometrieManager.GeoPoint startpoint = curve2.GetStartpoint();
			if (curve2 is GeometrieManager.GeoArc arc)
			{
				AddVertex(startpoint.X, startpoint.Y, startpoint.Z, arc.RADIUS);
			}
			else
			{
				AddVertex(startpoint.X, startpoint.Y, startpoint.Z);
			}

			curve = curve2;
		}

		if (curve != null)
		{
			GeometrieManager.GeoPoint endpoint = curve.GetEndpoint();
			AddVertex(endpoint.X, endpoint.Y, endpoint.Z);
		}
	}

	/// <summary>
	/// Linear search for the nearest point. It keeps the first point on ties and returns null for
	/// an empty list.
	/// </summary>
	private CommonDataNamedPoint GetClosestPoint(solsaBex.InterfacePointBase searchpoint, List<CommonDataNamedPoint> originalPoints)
	{
		CommonDataNamedPoint res = null;
		double searchdist = double.MaxValue;
		foreach (CommonDataNamedPoint point in originalPoints)
		{
			double dist = GeometrieManager.GeoTool.Get().PointDistance(searchpoint, point);
			if (dist < searchdist)
			{
				searchdist = dist;
				res = point;
			}
		}

		return res;
	}

	/// <summary>
	/// Same construction as above, but each vertex is passed the nearest original point for
	/// linking.
	/// </summary>
	public void CreateByConnectedCurve(GeometrieManager.GeoConnectedCurve geocurve, List<CommonDataNamedPoint> originalPoints)
	{
		GeometrieManager.GeoCurve curve = null;
		foreach (GeometrieManager.GeoCurve curve2 in geocurve.CurveList)
		{
			GeometrieManager.GeoPoint startpoint = curve2.GetStartpoint();
			CommonDataNamedPoint cda = GetClosestPoint(startpoint, originalPoints);
			if (curve2 is GeometrieManager.GeoArc arc)
			{
				AddVertex(cda, startpoint.X, startpoint.Y, startpoint.Z, arc.RADIUS);
			}
			else
			{
				AddVertex(cda, startpoint.X, startpoint.Y, startpoint.Z, 0.0);
			}

			curve = curve2;
		}

		if (curve != null)
		{
			GeometrieManager.GeoPoint endpoint = curve.GetEndpoint();
			CommonDataNamedPoint cdaend = GetClosestPoint(endpoint, originalPoints);
			AddVertex(cdaend, endpoint.X, endpoint.Y, endpoint.Z, 0.0);
		}
	}

	/// <summary>
	/// Passes null as the linked point, so the vertices are built from coordinates alone.
	/// </summary>
	public void CreateByConnectedCurveWithCopy(GeometrieManager.GeoConnectedCurve geocurve, List<CommonDataNamedPoint> originalPoints)
	{
		GeometrieManager.GeoCurve curve = null;
		foreach (GeometrieManager.GeoCurve curve2 in geocurve.CurveList)
		{
			GeometrieManager.GeoPoint startpoint = curve2.GetStartpoint();
			if (curve2 is GeometrieManager.GeoArc arc)
			{
				AddVertex(null, startpoint.X, startpoint.Y, startpoint.Z, arc.RADIUS);
			}
			else
			{
				AddVertex(null, startpoint.X, startpoint.Y, startpoint.Z, 0.0);
			}

			curve = curve2;
		}

		if (curve != null)
		{
			GeometrieManager.GeoPoint endpoint = curve.GetEndpoint();
			AddVertex(null, endpoint.X, endpoint.Y, endpoint.Z, 0.0);
		}
	}

	/// <summary>
	/// Appends directly without setting ParentLine.
	/// </summary>
	public void AddVertex(double px, double py, double pz)
	{
		CommonDataLineVertex vertex = CreateVertex(px, py, pz);
		VertexList.Add(vertex);
	}

	public void AddVertex(double px, double py, double pz, double radius)
	{
		CommonDataLineVertex vertex = CreateVertex(px, py, pz);
		vertex.Radius = radius;
		VertexList.Add(vertex);
	}

	/// <summary>
	/// Inserts after the first vertex equal to prev and returns null if none matches. ParentLine is
	/// not set.
	/// </summary>
	public CommonDataLineVertex InsertVertex(CommonDataLineVertex prev, double xc, double yc, double zc)
	{
		for (int i = 0; i < vertexList.Count; i++)
		{
			if (vertexList[i].Equals(prev))
			{
				CommonDataLineVertex vertex = CreateVertex();
				vertex.SetCoord(xc, yc, zc);
				vertexList.Insert(i + 1, vertex);
				return vertex;
			}
		}

		return null;
	}

	/// <summary>
	/// The index goes straight to List.Insert, which throws outside 0..Count.
	/// </summary>
	public CommonDataLineVertex InsertVertex(int index, double xc, double yc, double zc)
	{
		CommonDataLineVertex vertex = CreateVertex();
		vertex.SetCoord(xc, yc, zc);
		vertexList.Insert(index, vertex);
		return vertex;
	}

	/// <summary>
	/// Inserts into the closest segment when one is found. Otherwise the vertex is prepended or
	/// appended, whichever end is nearer in 3D.
	/// </summary>
	public CommonDataLineVertex InsertVertexAtNearestSegment(InterfacePointBase atPoint)
	{
		CommonDataLineVertex newVertex = CreateVertex(atPoint);
		if (GetClosestSegment(atPoint, out int _, out int insertindex))
		{
			vertexList.Insert(insertindex, newVertex);
		}
		else if (GeometrieManager.GeoTool.Get().PointDistance3D(GetFirstVertex(), atPoint) < GeometrieManager.GeoTool.Get().PointDistance3D(GetLastVertex(), atPoint))
		{
			vertexList.Insert(0, newVertex);
		}
		else
		{
			vertexList.Add(newVertex);
		}

		return newVertex;
	}

	public List<CommonDataLineVertex> VertexList
	{
		get
		{
			return vertexList;
		}
		// Replaces the list without updating the vertices' ParentLine.
		set
		{
			vertexList = value;
		}
	}

	public int GetVertexCount()
	{
		return vertexList.Count;
	}

	/// <summary>
	/// Link usage is disabled for the duration and restored at the end. transform.IdentityCheck
	/// records points already moved, so a point shared by several lines, or by a vertex and its
	/// original, is transformed only once.
	/// </summary>
	public virtual void Transform(galnono.transformationDefinitionBase transform)
	{
		InterfaceCommonData.PushAndDisableLinkUsage();

		bool isClosed = IsClosed();
		foreach (var vertex in VertexList)
		{
			// A vertex whose original is itself is transformed alone; otherwise the original is
			// moved as well.
			var tripoint = (zalroRia.TriangulationPoint)vertex.GetOriginal();
			if (ReferenceEquals(vertex, tripoint))
			{
				if (!transform.IdentityCheck.Contains(vertex))
				{
					vertex.Transform(transform);
					transform.IdentityCheck.Add(vertex);
				}
			}
			else
			{
				if (!transform.IdentityCheck.Contains(tripoint))
				{
					tripoint.Transform(transform);
					transform.IdentityCheck.Add(tripoint);
				}

				if (!transform.IdentityCheck.Contains(vertex))
				{
					vertex.Transform(transform);
					transform.IdentityCheck.Add(vertex);
				}
			}
		}

		// On a closed line the first vertex is refreshed from its original, and the last vertex
		// copies its coordinates so that the closure stays exact.
		if (isClosed)
		{
			var first = GetFirstVertex();
			first.UpdateCoordinatesWithOriginal();
			GetLastVertex().SetCoord3D(first);
		}

		InterfaceCommonData.PopLinkUsage();
	}

	public virtual void TransformProject(galnono.transformationDefinitionBase transform)
	{
		Transform(transform);
	}

	/// <summary>
	/// Starts from fresh extents, whereas GetExtents3D grows the extents passed in.
	/// </summary>
	public GeometrieManager.GeoExtents GetExtents()
	{
		var ext = new GeometrieManager.GeoExtents();
		vertexList.ForEach(vertex => ext.ExtendByPoint(vertex));
		return ext;
	}

	public GeometrieManager.GeoExtents3D GetExtents3D(GeometrieManager.GeoExtents3D ext)
	{
		vertexList.ForEach(vertex => ext.ExtendByPoint(vertex));
		return ext;
	}

	/// <summary>
	/// Pads by 2.1 times the largest absolute radius so arc bulges fall inside; a maximum radius of
	/// 10 adds an offset of 21.
	/// </summary>
	public GeometrieManager.GeoExtents GetExtentsWithRadius(GeometrieManager.GeoExtents ext)
	{
		double maxrad = 0.0;
		foreach (CommonDataLineVertex commonDataLineVertex in vertexList)
		{
			CommonDataLineVertex vertex = commonDataLineVertex;
			var changed = ext.ExtendByPoint(vertex);
			maxrad = Math.Max(Math.Abs(vertex.Radius), maxrad);
		}

		ext.ExtendByOffset(maxrad * 2.1);
		return ext;
	}

	/// <summary>
	/// Returns the heading at the end of the line, using the arc's direction when the last segment
	/// is an arc, and 0 for fewer than two vertices.
	/// </summary>
	public double GetDirectionAngle()
	{
		double direction = 0.0;
		if (VertexList.Count > 1)
		{
			CommonDataLineVertex vertex1 = VertexList[VertexList.Count - 2];
			CommonDataLineVertex vertex2 = VertexList[VertexList.Count - 1];
			if (vertex1.IsArc())
			{
				GeometrieManager.GeoArc arc = new GeometrieManager.GeoArc();
				arc.Create(vertex1.X, vertex1.Y, vertex2.X, vertex2.Y, vertex1.Radius);
				direction = arc.GetDirectionAngle();
			}
			else
			{
				direction = GeometrieManager.GeoTool.Get().PointDirection(vertex1, vertex2);
			}
		}

		return direction;
	}

	/// <summary>
	/// Closes the drawn curve only when asked; the method returns true in every case.
	/// </summary>
	public bool drawObjectHighlight(lorlaZa.localDisplayList GL, bool closecurve, bool drawDirectionArrows = true, bool drawEndSymbols = true)
	{
		var geocurve = CreateGeoConnectedCurve(vertexList);
		if (closecurve)
		{
			geocurve.Close();
		}

		GL.AddConnectedCurve2D(geocurve, 0.01);
		GL.SetConnectedObject(this);
		if (drawDirectionArrows)
		{
			showDirectionInHighlightMode(GL);
		}

		if (drawEndSymbols)
		{
			showLineInformationInHighlightMode(GL);
		}

		return true;
	}

	public virtual void SetVertexParentReference()
	{
		foreach (CommonDataLineVertex vertex in vertexList)
		{
			vertex.ParentLine = this;
		}
	}

	public bool IF_DwgDxf_CheckPerformExport()
	{
		return DwgDxfPerformExport;
	}

	/// <summary>
	/// Refreshes parent references and clears the export flag before adding the plain curve.
	/// </summary>
	public virtual void drawGeometryOnly(lorlaZa.localDisplayList GL)
	{
		SetVertexParentReference();
		DwgDxfPerformExport = false;
		GL.AddConnectedCurve2D(CreateGeoConnectedCurve(vertexList));
		GL.SetConnectedObject(this);
	}

	/// <summary>
	/// Highlight is paused so that the arrows draw normally. One arrow is placed per segment: at
	/// the chord midpoint for straight segments, and for arcs at the point one radius from the arc
	/// centre at the chord direction plus 90 degrees.
	/// </summary>
	private void showDirectionInHighlightMode(lorlaZa.localDisplayList GL)
	{
		if (!DrawDirectionArrows)
		{
			return;
		}

		var onCurvePoint = new GeometrieManager.GeoPoint();
		GL.StopHighlightMode();
		GeometrieManager.GeoArc? arc = null;
		for (int i = 0; i < VertexList.Count - 1; i++)
		{
			double orientation = GeometrieManager.GeoTool.Get().PointDirection(VertexList[i], VertexList[i + 1]);
			if (VertexList[i].Radius == 0.0)
			{
				GeometrieManager.GeoTool.Get().CalculateMidPoint(VertexList[i], VertexList[i + 1], ref onCurvePoint);
			}
			else
			{
				arc = new GeometrieManager.GeoArc();
				arc.Create(VertexList[i].X, VertexList[i].Y, VertexList[i + 1].X, VertexList[i + 1].Y, VertexList[i].Radius);
				GeometrieManager.GeoTool.Get().CalculatePointVector(arc!.CP, VertexList[i].Radius, orientation + (Math.PI / 2.0), ref onCurvePoint);
			}

			var drawer = new lorlaZa.drawDirectToCanvasDirectionArrow();
			drawer.SetData(onCurvePoint.X, onCurvePoint.Y, 10.0, orientation);
			drawer.DrawShadowON();
			GL.AddDrawDirectToCanvas(drawer);
		}

		GL.ContinueLastHighlightMode();
	}

	/// <summary>
	/// Labels the first and last vertices, plus any middle vertex that is linked. Green marks a
	/// link to another object and red marks links from others.
	/// </summary>
	private void showLineInformationInHighlightMode(lorlaZa.localDisplayList GL)
	{
		GL.StopHighlightMode();
		double textFontSize = 16.0;
		double textOffset = textFontSize * 0.375;
		for (int i = 0; i < VertexList.Count; i++)
		{
			CommonDataLineVertex vertex = VertexList[i];
			if (i == 0)
			{
				var drawer = new lorlaZa.drawDirectToCanvasPointInfo();
				drawer.SetData(A.Traduction.afareTextTrim(1552), "", vertex.X, vertex.Y, textFontSize, textOffset, vertex.IsLinkToOtherObject(), Color.Green, vertex.HasLinksTo(), Color.Red);
				GL.AddDrawDirectToCanvas(drawer);
			}
			else if (i == VertexList.Count - 1)
			{
				var drawer = new lorlaZa.drawDirectToCanvasPointInfo();
				drawer.SetData("", A.Traduction.afareTextTrim(1553), vertex.X, vertex.Y, textFontSize, textOffset, vertex.IsLinkToOtherObject(), Color.Green, vertex.HasLinksTo(), Color.Red);
				GL.AddDrawDirectToCanvas(drawer);
			}
			else if (vertex.IsLinkToOtherObject() || vertex.HasLinksTo())
			{
				var drawer = new lorlaZa.drawDirectToCanvasPointInfo();
				drawer.SetData("", "", vertex.X, vertex.Y, textFontSize, textOffset, vertex.IsLinkToOtherObject(), Color.Green, vertex.HasLinksTo(), Color.Red);
				GL.AddDrawDirectToCanvas(drawer);
			}
		}

		GL.ContinueLastHighlightMode();
	}
}
