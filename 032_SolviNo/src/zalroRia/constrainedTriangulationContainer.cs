using System;
using System.Collections.Generic;
using System.Linq;
using fennoNor;
using GeometrieManager;
using solsaBex;
using caldero;
using fenreNo;
using drareTra;
using valtenia.VectorGeometry;
using Point = valtenia.VectorGeometry.Point;
using Triangle = valtenia.VectorGeometry.Triangle;
using Edge = valtenia.VectorGeometry.Edge;

namespace zalroRia
{
	//a triangulationContainer that also allows the setting of edges that must be preserved in the triangulation


	/// <summary>
	/// a 3D-triangulation, for example of a terrain
	/// the triangulation container also contains "edges", that are defined afterwards - these can be boundary-lines or hull-lines
	/// as steklets, breaklines and so on (see edge attributes)
	/// *  a set of contained polyon-group
	/// * a list of "point"-objects
	/// *  a list of "triangulation"-edges
	/// * a list of user-defined hull/filter-edges over which the triangulation cuts
	/// *  a data-object that is optional and may contain additional triangulation-results
	/// *   triangulation-calculation datas
	/// </summary>
	public class constrainedTriangulationContainer
      : TriangulationContainer, solsaBex.garvotor_interface_constrainedTriangulationContainer
    {
        #region data
        /// <summary>area of the triangulation in 2D</summary>
        public double Area2D;
        /// <summary>area of the triangulation in 3D</summary>
        public double Area3D;
        /// <summary>user-defined edges</summary>
        public List<constrainedTriangulationEdge> UserDefinedEdges = new List<constrainedTriangulationEdge>();
        /// <summary>edges defined by the triangulation</summary>
        public List<constrainedTriangulationEdge> TriangulationDefinedEdges = new List<constrainedTriangulationEdge>();
        protected constrainedTriangulationPointData internalPointData = new constrainedTriangulationPointData();
        protected constrainedTriangulationEdgeData internalEdgeData = new constrainedTriangulationEdgeData();
        protected constrainedTriangulationHullData internalHullData = new constrainedTriangulationHullData();
        #endregion

        #region public
        /// <summary>create a triangulation with standard values</summary> 
        public constrainedTriangulationContainer()
        {
            internalPointData.triangulationContainer = this; //a setting that must be done after constructor
            internalEdgeData.dgmTriangulationContainer = this;
            InternalCalculationData.OriginalTriangulationContainer = this;
        }

        /// <summary>
        /// ConversionKey ends up 1 for every vertex of a triangle, and also for breakline
        /// vertices when withEdges is true; every other point in PointList ends up 0.
        /// </summary>
        public void MarkUsedVerticesByConversionKey(bool withEdges)
        {
			foreach (Point point in PointList)
			{
				point.ConversionKey = 0;
            }
            //etablish structures
            foreach (TriangleGroup group in Groups.Groups)
            {
                foreach (Triangle tri in group.Triangles)
                {
                    tri.Vertex1.ConversionKey = 1;
                    tri.Vertex2.ConversionKey = 1;
                    tri.Vertex3.ConversionKey = 1;
                }
            }
            if (withEdges)
            {
                foreach (constrainedTriangulationEdge edge in UserDefinedEdges)
                {
                    if (edge.EdgeKind == constrainedTriangulationEdge.EdgeKindDefinition.SimpleEdge)
                    {
                        foreach (constrainedTriangulationVertex vertex in edge.VertexList)
                        {
                            vertex.ConversionKey = 1;
                        }
                    }
                }
            }
        }

		/// <summary>
		/// A point is kept if any triangle or any user-defined edge of any kind uses it; all others
		/// are removed from PointList, walking backwards so indexes stay valid.
		/// </summary>
		public override void RemoveUnusedVertices()
		{
			foreach (Point point in PointList)
			{
				point.ConversionKey = 0;
			}
            //etablish structures
            foreach (TriangleGroup group in Groups.Groups)
            {
                foreach (Triangle tri in group.Triangles)
                {
                    tri.Vertex1.ConversionKey = 1;
                    tri.Vertex2.ConversionKey = 1;
                    tri.Vertex3.ConversionKey = 1;
                }
            }
            foreach (constrainedTriangulationEdge edge in UserDefinedEdges)
            {
                foreach (constrainedTriangulationVertex vertex in edge.VertexList)
                {
                    vertex.ConversionKey = 1;
                }
            }
            for (int i = PointList.Count - 1; i >= 0; i--)
            {
                if (PointList[i].ConversionKey == 0)
                {
                    PointList.RemoveAt(i);
                }
            }
		}

        public void AddEdges(constrainedTriangulationContainer otherContainer)
        {
            // The set is keyed by exact coordinate equality, so TryGetValue maps a foreign point
            // onto this container's own instance with the same coordinates.
            var pointSet = PointList.Cast<Point>().ToHashSet(Point.ExactPointEquality);
            var edgesOfThis = internalEdgeData.internalEdgeList.SelectMany(e => e.VertexList.Zip(e.VertexList.Skip(1), (a, b) => new Edge(a, b)))
                .ToHashSet<IEdge>(Edge.TwoWayEquality);
            // Open edges are split into two-point segments; an edge whose points are not all in
            // this triangulation throws from Edges and is skipped whole by the empty catch, so
            // none of its segments are added.
            foreach (var otherEdge in otherContainer.InternalEdgeData.internalEdgeList)
            {
                // Outer hulls are copied as one closed edge on this container's own point
                // instances, while every other edge is split into two-point segments below.
                if (otherEdge.ClosedHullKind == constrainedTriangulationEdge.ClosedHullKindDefinition.OuterHull)
                {
                    // A single-vertex outer hull is skipped because it cannot form a closed
                    // outline.
                    if (otherEdge.VertexList.Count != 1
                        && otherEdge.EdgeKind == constrainedTriangulationEdge.EdgeKindDefinition.ClosedHull)
                    {
                        var newhull = new constrainedTriangulationEdge()
                        {
                            ClosedHullKind = constrainedTriangulationEdge.ClosedHullKindDefinition.OuterHull,
                            EdgeKind = constrainedTriangulationEdge.EdgeKindDefinition.ClosedHull,
                            VertexList = otherEdge.VertexList.Select(p =>
                            {
                                // Every hull point must already exist in this container with
                                // exactly equal coordinates; otherwise the whole call throws,
                                // unlike the open-edge branch, which swallows failures.
                                if (!pointSet.TryGetValue(p, out var found))
                                {
                                    throw new KeyNotFoundException(string.Format(StringTable.Get(93357), p));
                                }
                                return found as constrainedTriangulationVertex
                                       ?? throw new InvalidCastException($"A point {p} is part of an edge but not a point of the new result");
                            }).ToList()
                        };
                        this.InternalEdgeData.AddEdge(newhull);
                    }
                }
                else
                {
                    try
                    {
                        foreach (var edge in Edges(otherEdge, pointSet))
                        {
                            // edgesOfThis compares segments in both directions, so a segment A-B
                            // already present blocks B-A as well, and a segment repeated in the
                            // other container is added only once.
                            if (!edgesOfThis.Contains(edge))
                            {
                                edgesOfThis.Add(edge);
                                this.InternalEdgeData.AddEdge(new constrainedTriangulationEdge(edge.StartPoint, edge.EndPoint));
                            }
                            
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>removes a point from all user-defined edges</summary>
        public void PerformRemoveVertexFromEdges(constrainedTriangulationVertex vertex)
        {
            List<constrainedTriangulationEdge> newlist = new List<constrainedTriangulationEdge>();
            // Walking backwards lets RemoveAt(i) run safely; replacement edges are gathered in
            // newlist and added only after the loop, so the loop never visits them.
            for (int i = this.UserDefinedEdges.Count - 1; i >= 0; i--)
            {
                constrainedTriangulationEdge edge = this.UserDefinedEdges[i];
                if (edge.EdgeKind == constrainedTriangulationEdge.EdgeKindDefinition.SimpleEdge)
                {
                    if (edge.ContainsVertex(vertex))
                    {
                        // Removing an end vertex shortens the breakline; if fewer than 2 vertices
                        // remain, the breakline is dropped.
                        if (edge.IsFirstOrLastVertex(vertex))
                        {
                            edge.RemoveVertex(vertex);
                            if (edge.VertexList.Count < 2)
                            {
                                this.UserDefinedEdges.RemoveAt(i);
                            }
                        }
                        else
                        {
                            // An inner vertex splits the breakline. For A-B-X-C-D with X removed, the
                            // result is A-B and C-D.
                            this.UserDefinedEdges.RemoveAt(i);
                            //create two new edges out of one
                            constrainedTriangulationEdge addEdge;
                            addEdge = new constrainedTriangulationEdge();
                            newlist.Add(addEdge);
                            foreach (constrainedTriangulationVertex addvertex in edge.VertexList)
                            {
                                if (addvertex == vertex)
                                {
                                    addEdge = new constrainedTriangulationEdge();
                                    newlist.Add(addEdge);
                                }
                                else
                                {
                                    addEdge.VertexList.Add(addvertex);
                                }
                            }
                        }
                    }
                }
            }
            if (newlist.Count > 0)
            {
                foreach (constrainedTriangulationEdge edge in newlist)
                {
                    // Pieces with one vertex or none, which come from a removed vertex next to an
                    // end or from repeated occurrences, are thrown away.
                    if (edge.VertexList.Count > 1)
                    {
                        this.UserDefinedEdges.Add(edge);
                    }
                }
            }
        }

        /// <summary>perform calculation of triangulation hull and pass over border information to edge information - before assembling
        /// for example cuts</summary>
        public int PerformCalculateHullsAndBorderlines()
        {
            // The order matters: hull data must exist before PerformCheckHullKind can classify it,
            // and conversion reads the classified hulls, so calculation data can be cleared only
            // at the end.
            this.PerformCalculateHullData();

            this.PerformCheckHullKind();
            int returnvalue = this.PerformConvertAllVirtualHulls();

            //Clear all calculation data!
            this.ClearCalculationData();
            return returnvalue;
        }

        /// <summary>
        /// convert all triangulation-hulls into edge attributes
        /// </summary>
        public int PerformConvertAllVirtualHulls()
        {
            int hullcount;
            foreach (TriangulationNeighbourTool.HullData hull in this.InternalCalculationData.NeighbourTool.OwnHullData.ListOfHulls)
            {
                // The loop runs backwards so RemoveAt does not shift indexes that are still to be
                // visited.
                for (int i = hull.HullPoints.Count - 1; i >= 0; i--)
                {
                    // Hull points that are not constrainedTriangulationVertex are swapped for the
                    // matching instance in PointList, or dropped if there is none, so the cast
                    // further down always succeeds.
                    if (!(hull.HullPoints[i] is constrainedTriangulationVertex))
                    {
                        int index = this.PointList.IndexOf(hull.HullPoints[i]);
                        if (index >= 0)
                        {
                            hull.HullPoints[i] = (TriangulationPoint)(constrainedTriangulationVertex)this.PointList[index];
                        }
                        else
                        {
                            hull.HullPoints.RemoveAt(i);
                        }
                    }
                }
            }
            // Previously stored hulls and internally calculated edges are removed before the new
            // hulls are added, so running this again replaces the old hulls rather than adding
            // copies.
            int valuebefore = this.PerformRemoveAllDefinedHulls();
            //take all hulls, that have been identified in the neighbour-tool
            hullcount = 0;
            foreach (TriangulationNeighbourTool.HullData hull in this.InternalCalculationData.NeighbourTool.OwnHullData.ListOfHulls)
            {
                //take all hulls from the outside and convert it to segments
                constrainedTriangulationEdge newlyaddedhull = new constrainedTriangulationEdge();
                newlyaddedhull.EdgeKind = constrainedTriangulationEdge.EdgeKindDefinition.ClosedHull;
                newlyaddedhull.EdgeOrigin = constrainedTriangulationEdge.EdgeOriginDefinition.InternalCalculation;
                foreach (TriangulationPoint point in hull.HullPoints)
                {
                    newlyaddedhull.VertexList.Add((constrainedTriangulationVertex)point);
                }
                // Filled hulls become outer hulls and holes become inner hulls; any other kind
                // shows a message, but the edge is still added with its ClosedHullKind left at the
                // default.
                if (hull.HullKind == TriangulationNeighbourTool.HullData.HullKindDef.Filled)
                {
                    newlyaddedhull.ClosedHullKind = constrainedTriangulationEdge.ClosedHullKindDefinition.OuterHull;
                }
                else if (hull.HullKind == TriangulationNeighbourTool.HullData.HullKindDef.Hole)
                {
                    newlyaddedhull.ClosedHullKind = constrainedTriangulationEdge.ClosedHullKindDefinition.InnerHull;
                }
                else
                {
                    MessageInterface.Instance.ShowMessageBox(StringTable.Get(24532), StringTable.Get(24641));
                }
                this.InternalEdgeData.AddEdge(newlyaddedhull);
                hullcount++;
            }
            return hullcount;
        }

        /// <summary>add a border as a new closed hull</summary>
        public void createNewBorderHull(GeoObjectPolyline3D border)
        {
            constrainedTriangulationEdge newlyaddedhull = new constrainedTriangulationEdge();
            newlyaddedhull.EdgeKind = constrainedTriangulationEdge.EdgeKindDefinition.ClosedHull;
            newlyaddedhull.ClosedHullKind = constrainedTriangulationEdge.ClosedHullKindDefinition.OuterHull;
            foreach (GeoPoint3D point in border.PL)
            {
                newlyaddedhull.VertexList.Add(new constrainedTriangulationVertex(point.X, point.Y, point.Z));
            }
            this.InternalEdgeData.AddEdge(newlyaddedhull);
        }

        /// <summary>remove all hulls deifation found inside this edge collection</summary>
        public int PerformRemoveAllDefinedHulls()
        {
            int counter = 0;
            List<constrainedTriangulationEdge> saveEdgeList = this.InternalEdgeData.GetInternalEdgeList();
            for (int i = saveEdgeList.Count - 1; i >= 0; i--)
            {
                constrainedTriangulationEdge tempEdge = saveEdgeList[i];
                if ((tempEdge.EdgeKind == constrainedTriangulationEdge.EdgeKindDefinition.ClosedHull) 
                    || (tempEdge.EdgeKind == constrainedTriangulationEdge.EdgeKindDefinition.ClosedHullSegment) 
                    || (tempEdge.EdgeOrigin == constrainedTriangulationEdge.EdgeOriginDefinition.InternalCalculation))
                {
                    saveEdgeList.RemoveAt(i);
                    counter++;
                }
            }
            return counter;
        }

        /// <summary>remove all hulls def as inner found inside this edge collection</summary>
        public int PerformRemoveAllDefinedInnerHulls()
        {
            int counter = 0;
            List<constrainedTriangulationEdge> saveEdgeList = this.InternalEdgeData.GetInternalEdgeList();
            for (int i = saveEdgeList.Count - 1; i >= 0; i--)
            {
                if (saveEdgeList[i].IsInnerHull())
                {
                    saveEdgeList.RemoveAt(i);
                    counter++;
                }
            }
            return counter;
        }
        /// <summary>remove all hulls def as outer found inside this edge collection</summary>
        public int PerformRemoveAllDefinedOuterHulls()
        {
            int counter = 0;
            List<constrainedTriangulationEdge> saveEdgeList = this.InternalEdgeData.GetInternalEdgeList();
            for (int i = saveEdgeList.Count - 1; i >= 0; i--)
            {
                if (saveEdgeList[i].IsOuterHull())
                {
                    saveEdgeList.RemoveAt(i);
                    counter++;
                }
            }
            return counter;
        }
        /// <summary>remove all hull-segments found inside this edge collection</summary>
        public int PerformRemoveAllDefinedHullSegments()
        {
            int counter = 0;
            List<constrainedTriangulationEdge> saveEdgeList = this.InternalEdgeData.GetInternalEdgeList();
            for (int i = saveEdgeList.Count - 1; i >= 0; i--)
            {
                if (saveEdgeList[i].EdgeKind == constrainedTriangulationEdge.EdgeKindDefinition.ClosedHullSegment)
                {
                    saveEdgeList.RemoveAt(i);
                    counter++;
                }
            }
            return counter;
        }
        /// <summary>
        /// fully clear all edges (user-defined)
        /// </summary>
        public void ClearEdges()
        {
            this.internalEdgeData.Clear();
        }
        /// <summary>
        /// fully clear this triangulation (all internal lists and internal data) - only the base is still defined
        /// </summary>
        public override void Clear()
        {
            this.internalPointData.Clear();
            this.internalEdgeData.Clear();
            this.internalHullData.Clear();
            base.Clear();
        }
        /// <summary>
        /// add a set of new triangles to this object - for example for use in filter-functions
        /// or for an external triangulation function
        /// </summary>
        public bool AddTriangleByPointsFast(
            valtenia.VectorGeometry.Point p1,
            valtenia.VectorGeometry.Point p2,
            valtenia.VectorGeometry.Point p3)
        {
            try
            {
                constrainedTriangulationVertex newP1 = this.InternalPointData.AddPointCheckFast(p1);
                constrainedTriangulationVertex newP2 = this.InternalPointData.AddPointCheckFast(p2);
                constrainedTriangulationVertex newP3 = this.InternalPointData.AddPointCheckFast(p3);
                Triangle newtriangle = new Triangle(
                    newP1,
                    newP2,
                    newP3);
                // new Triangle never returns null, so a failure shows up only as an exception,
                // which the catch turns into false.
                if (newtriangle != null)
                {
                    this.AddTriangleOriginal(this.GetStandardSolidgroup(), newtriangle);
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// add a set of new triangles to this object - for example for use in filter-functions
        /// or for an external triangulation function
        /// </summary>
        public void AddTriangleByPoints
            (valtenia.VectorGeometry.Point p1,
            valtenia.VectorGeometry.Point p2,
            valtenia.VectorGeometry.Point p3)
        {
            // Any failure is swallowed silently, so a caller cannot tell whether the triangle was
            // added.
            try
            {
                constrainedTriangulationVertex newP1 = this.InternalPointData.AddPointWithCheck(p1);
                constrainedTriangulationVertex newP2 = this.InternalPointData.AddPointWithCheck(p2);
                constrainedTriangulationVertex newP3 = this.InternalPointData.AddPointWithCheck(p3);
                Triangle newtriangle = new Triangle(
                    newP1,
                    newP2,
                    newP3);
                this.AddTriangleOriginal(this.GetStandardSolidgroup(), newtriangle);
            }
            catch
            {
            }
        }

        /// <summary>returns the outer hull of this triangulation</summary>
        public constrainedTriangulationHull GetOuterHull()
        {
            // This assumes the outer hull is at index 0 and that hull data has been filled; an
            // empty list throws ArgumentOutOfRangeException.
            return this.internalHullData.ListOfHulls[0];
        }
        /// <summary>initializes data for hulls in the triangulation data (used internally for example in chopping)</summary>
        public void PerformCalculateHullData()
        {
            TriangulationFunctionInterface.CalculateHullDataFromTriangulation(this);
        }

        /// <summary>the internal hull-attribute is set up after the hull-attributes have been initialized
        /// using <see cref="PerformCalculateHullData"/>
        /// </summary>
        public void PerformCheckHullKind()
        {
            this.InternalCalculationData.NeighbourTool.PerformCheckHullKind();
        }


        /// <summary>perform just the the triangulation
        /// the ready triangulation here is complete. It contains also the triangles that should not be visible and so on.
        /// </summary>
        public void PerformTriangulationComplete()
        {
            TriangulationFunctionInterface.PerformTriangulationWithEdgeControl(this, false, false, true, false, false);
        }
        /// <summary>
        /// perform just the triangulation - but no hull checks are performed subsequently
        /// </summary>
        public void PerformTriangulationOnly()
        {
            bool result = TriangulationFunctionInterface.PerformTriangulationWithEdgeControl(this, false, true, false, false);
        }

        /// <summary>
        /// perform a triangulation by using the neighbour-tool and its triangulation function - leave all current lists as they were
        /// </summary>
        public void PerformTriangulationAndNoOther()
        {
            TriangulationFunctionInterface.PerformTriangulationOnlyAndNoOther(this);
        }
        /// <summary>perform a single triangulation with a single line to see, if this will be a border-line of the triangulation</summary>
        public bool PerformTemporaryTriangulationWithOneEdge
                      (constrainedTriangulationEdge edge, bool performPointCheck,
                        List<Triangle> oldtrianglelist, List<Triangle> newtrianglelist)
        {
            return TriangulationFunctionInterface.PerformTemporaryTriangulationWithOneEdge(this, edge, performPointCheck, oldtrianglelist, newtrianglelist);
        }
        /// <summary>perform a single triangulation with a single line to see, if this will be a border-line of the triangulation</summary>
        public bool PerformTriangulationWithOneEdge(constrainedTriangulationEdge edge, bool performPointCheck)
        {
            return TriangulationFunctionInterface.PerformTriangulationWithOneEdge(this, edge, performPointCheck);
        }
        /// <summary>
        /// perform everything on a triangulation that is necessary to use a model-object
        /// </summary>
        public void PerformTriangulation()
        {
            this.SetCalculationData();
            TriangulationFunctionInterface.PerformTriangulationWithEdgeControl(this, true, true, false, true, false);
        }
        /// <summary>caclulate the area in 3D and the area of the triangulation in 2D</summary>
        public void PerformCalculateAreas()
        {
            double area2D = 0;
            double area3D = 0;
            this.PerformCalculateAreas(out area2D, out area3D);
        }

        /// <summary>caclulate the area in 3D and the area of the triangulation in 2D
        /// also outputs the values inside of this container
        /// </summary>
        public void PerformCalculateAreas(out double area2D, out double area3D)
        {
            area2D = 0;
            area3D = 0;
            // The areas are left at 0 if the calculation throws, which looks the same as an empty
            // triangulation.
            try
            {
                TriangulationFunctionInterface.CalculateAreaData(this);
                area2D = this.Area2D;
                area3D = this.Area3D;
            }
            catch
            {
            }
        }

        /// <summary>performs cutting of a line-section of the current triangulation structure at a defined position given as 2D-Point
        /// sequence is next edge to CutPoint.FirstEdge, real triangle</summary>
        public bool PerformCutAtLine(InterfacePointBase cutpa, InterfacePointBase cutpe, List<TriangulationNeighbourTool.TriangleCutResultPoint> cutPointList)
        {
            bool returnvalue = this.InternalCalculationData.NeighbourTool.PerformCutWithLine(cutpa, cutpe, cutPointList);
            return returnvalue;
        }

        /// <summary>cuts a triangulation and calculates the heights at this point
        /// if the point cannot be cut - because it is outside, then it returns false
        /// </summary>
        public bool PerformCutAPoint(InterfacePointBase cutpoint, ref GeoPoint3D resultpoint)
        {
            bool returnvalue = false;
            Double resHeight;
            Double layerHeight = 0;
            // layerHeight is not used; only the interpolated height is returned, with X and Y
            // taken from cutpoint.
            if (this.GetZCoordOnPoint(cutpoint, out layerHeight, out resHeight))
            {
                resultpoint.setCoord(cutpoint.X, cutpoint.Y, resHeight);
                returnvalue = true;
            }
            return returnvalue;
        }

        public bool PerformCutAPoint(InterfacePointBase cutpoint, out double zheight)
        {
            bool returnvalue = false;
            zheight = 0;
            Double resHeight;
            Double layerHeight;
            if (this.GetZCoordOnPoint(cutpoint, out layerHeight, out resHeight))
            {
                zheight = resHeight;
                returnvalue = true;
            }
            return returnvalue;
        }

        /// <summary>for visualisation purposes only</summary>
        public System.Collections.ObjectModel.ReadOnlyCollection<Triangle> GetTriangleList()
        {
            return this.Groups.GetCompleteTriangleList();
        }
        #endregion

        #region internal
        /// <summary>Point data of the triangulation</summary>
        public constrainedTriangulationPointData InternalPointData { get { return this.internalPointData; } }
        /// <summary>edge data of the triangulation</summary>
        public constrainedTriangulationEdgeData InternalEdgeData { get { return this.internalEdgeData; } }
        /// <summary>the hull data of the triangulation</summary>
        public constrainedTriangulationHullData InternalHullData { get { return this.internalHullData; } }

        /// <summary>
        /// get the count of the edges in use
        /// </summary>
        public override int IF_GetEdgeCount()
        {
            return this.UserDefinedEdges.Count;
        }

        /// <summary>
        /// get an edge by index from collection
        /// </summary>
        public override isl_interface_dgmHorizonEdge IF_GetEdge(int index)
        {
            return this.UserDefinedEdges[index];
        }

        /// <summary>
        /// point-instance of this 3D-triangulation
        /// </summary>
        public override TriangulationPoint CreateTriangulationPointInstance()
        {
            return new constrainedTriangulationVertex();
        }

        /// <summary>define the serialization structure </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Version handling must stay in this same order for reading and writing, because the
            // stream is read back in the order it was written.
            cb.HandleVersion(1);
            uint version = (uint)cb.SerializationVersion;
            UInt16 hversion = cb.HandleVersion(1);
            version = (uint)cb.SerializationVersion;
            if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead)
            {
                // Points are written first as a count followed by X, Y and Z, each registered as a
                // referenced object, so that groups and edges serialized later can refer to the
                // same instances.
                long plcount = cb.AddLong(0);
                for (int i = 0; i < plcount; i++)
                {
                    constrainedTriangulationVertex point = (constrainedTriangulationVertex)this.CreateTriangulationPointInstance();
                    cb.AddReferencedObject(point);
                    point.X = cb.AddDouble(point.X);
                    point.Y = cb.AddDouble(point.Y);
                    point.Z = cb.AddDouble(point.Z);
                    this.PointList.Add(point);
                }
            }
            else if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite)
            {
                long plcount = cb.AddLong(this.PointList.Count);
                // This cast assumes every entry in PointList is a constrainedTriangulationVertex;
                // any other point type throws InvalidCastException during saving.
                foreach (constrainedTriangulationVertex vertex in this.PointList)
                {
                    cb.AddReferencedObject(vertex);
                    double x = cb.AddDouble(vertex.X);
                    double y = cb.AddDouble(vertex.Y);
                    double z = cb.AddDouble(vertex.Z);
                }
            }
            cb.AddObject(this.Groups);
            cb.AddGenericObjectList(this.UserDefinedEdges);
            cb.AddGenericObjectList(this.TriangulationDefinedEdges);
            cb.AddObject(this.internalPointData);
            cb.AddObject(this.internalEdgeData);
            cb.AddObject(this.internalHullData);
        }
        #endregion

        #region private

        /// <summary>check, if the points of an edge are connected to the current set of points </summary>
        public void CheckEdgePointConnection(constrainedTriangulationEdge edge)
        {
            foreach (constrainedTriangulationVertex vertex in edge.VertexList)
            {
                if (!CheckVertexInPointlist(vertex))
                {
                    MessageInterface.Instance.ShowMessageBox(StringTable.Get(24656), StringTable.Get(24641));
                }
            }
        }

        /// <summary>check if a point is inside of a point-list</summary>
        public bool CheckVertexInPointlist(constrainedTriangulationVertex checkvertex)
        {
            foreach (constrainedTriangulationVertex vertex in this.PointList)
            {
                if (vertex == checkvertex)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>insert a point to this triangulation, remove triangle from it and create a new one
        /// find the triangle on this point and insert this point into the triangulation</summary>
        public bool FastInsertPointToTriangulation(constrainedTriangulationVertex newvertex)
        {
            TriangulationContainer.FindTriangleData findres = this.FindTriangleOnPoint(newvertex);
            if (findres != null)
            {
                // Points closer than 0.001 to a vertex or to a side are rejected with a message,
                // yet the method still returns true, because true only means a containing triangle
                // was found.
                if (findres.GetMinimalVertexDistance(newvertex) > 0.001)
                {
                    if (findres.GetMinimalSideDistance(newvertex) > 0.001)
                    {
                        //add to point list
                        this.PointList.Add(newvertex);
                        //remove older triangle
                        findres.RemoveTriangle();
                        List<Triangle> triangleList = new List<Triangle>();
                        // The removed triangle is split into three fans around the new vertex,
                        // keeping its vertex order, so that the neighbour structure can be swapped
                        // in one exchange.
                        triangleList.Add(this.InsertTriangle(findres.ResultTriangle.Original.Vertex1, findres.ResultTriangle.Original.Vertex2, newvertex));
                        triangleList.Add(this.InsertTriangle(findres.ResultTriangle.Original.Vertex2, findres.ResultTriangle.Original.Vertex3, newvertex));
                        triangleList.Add(this.InsertTriangle(findres.ResultTriangle.Original.Vertex3, findres.ResultTriangle.Original.Vertex1, newvertex));
                        //neue Nachbarn in die Struktur schieben
                        List<TriangulationNeighbourTool.NeighbourTriangle> removeList = new List<TriangulationNeighbourTool.NeighbourTriangle>();
                        removeList.Add(findres.ResultTriangle);
                        TriangulationNeighbourTool.TriangleExchangeTool exc = 
                            this.InternalCalculationData.IF_CallContextPerformChange_TRIANGLES(removeList, triangleList);
                    }
                    else
                    {
                        MessageInterface.Instance.ShowMessageBox(StringTable.Get(24753), StringTable.Get(24641));
                    }
                }
                else
                {
                    MessageInterface.Instance.ShowMessageBox(StringTable.Get(24897), StringTable.Get(24641));
                }
                return true;
            }
            return false;
        }

        /// <summary>insert a point ON an edge OF THE CONVEX HULL to this triangulation, remove triangles from it and create new ones
        /// assuming working execution, but no check!
        /// find the triangle on this point and insert this point into the triangulation</summary>
        public bool FastInsertPointOnHullEdgeToTriangulation(constrainedTriangulationVertex newvertex, TriangulationNeighbourTool.NeighbourEdge insertOnEdge)
        {
            if (!insertOnEdge.IsBorderEdge())
            {
                return false;
            }
            TriangulationNeighbourTool.NeighbourTriangle triangle = insertOnEdge.GetBorderTriangle();
            // This acts only when the vertex lies within 0.001 of the triangle's sides; the border
            // triangle is then replaced by two triangles that share the opposite point.
            if (TriangleExtension.GetMinimalSideDistance(triangle.Original, newvertex) < 0.001)
            {
                TriangulationPoint oppositePoint = null;
                bool result = triangle.GetOppositePointByEdge(insertOnEdge, out oppositePoint);
                //remove triangle from triangulation
                triangle.IsCurrentlyUsedTriangle = false;
                List<Triangle> triangleList = new List<Triangle>();
                Triangle newTriangle;
                newTriangle = this.InsertTriangle(insertOnEdge.StartPoint, oppositePoint, newvertex);
                if (newTriangle != null)
                {
                    triangleList.Add(newTriangle);
                }
                newTriangle = this.InsertTriangle(insertOnEdge.EndPoint, oppositePoint, newvertex);
                if (newTriangle != null)
                {
                    triangleList.Add(newTriangle);
                }
                //neue Nachbarn in die Struktur schieben
                List<TriangulationNeighbourTool.NeighbourTriangle> removeList = new List<TriangulationNeighbourTool.NeighbourTriangle>();
                removeList.Add(triangle);
                TriangulationNeighbourTool.TriangleExchangeTool exc = 
                    this.InternalCalculationData.IF_CallContextPerformChange_TRIANGLES(removeList, triangleList);
            }
            // The return value is always false, even after a successful insert, so callers cannot
            // use it to detect success.
            return false;
        }

        /// <summary>Inserting triangle to the triangulation groups</summary>
        public Triangle InsertTriangle(Point p1, Point p2, Point p3)
        {
            Triangle returnvalue = null;
            try
            {
                // If building or adding the triangle throws, the result is null, so callers must
                // check it before use.
                returnvalue = new Triangle(p1, p2, p3);
                this.GetStandardSolidgroup().AddTriangle(returnvalue);
            }
            catch
            {
                returnvalue = null;
            }
            return returnvalue;
        }
        #endregion
        #region parent

        /// <summary>
        /// Each consecutive vertex pair becomes one segment, mapped to this triangulation's point
        /// instances. A-B-C gives A-B and B-C, and a list with fewer than two points gives nothing.
        /// </summary>
        internal static IEnumerable<Edge> Edges(constrainedTriangulationEdge source, HashSet<Point> pointLookup)
        {
            // ToList makes the lookup run fully on the first enumeration, so a missing point
            // throws before any segment is returned.
            var points = source.VertexList.Select(p => pointLookup.TryGetValue(p, out var p1) ? p1
                : throw new InvalidOperationException("Found point that is belonging to an edge but not part of the triangulation")).ToList();
            var result = points.Zip(points.Skip(1), (a, b) => new Edge(a, b));
            foreach (var edge in result)
            {
                yield return edge;
            }
        }
        #endregion
    }
}
