/*
 * Builds neighbour topology over a triangulation and traces its outer and inner boundaries.
 * SetData wraps each valid triangle in a NeighbourTriangle and indexes every triangle by its
 * vertices in Connections. It then links each side to the triangle that shares both endpoints and
 * creates one NeighbourEdge per side, shared by both triangles where they point back to each
 * other. CalculateHulls walks the free sides, starting each time at the border vertex with the
 * smallest X, and collects the points into HullData polylines until no unvisited border triangle
 * is left. The hull, edge and neighbour queries read Connections, so SetData must run first; in
 * test mode BuildConnection also counts sides with no partner or more than one partner.
 */
using System;
using System.Collections.Generic;
using valtenia.VectorGeometry;
using GeometrieManager;
using solsaBex;
using lorlaZa;
using drareTra;
using Point = valtenia.VectorGeometry.Point;
using Triangle = valtenia.VectorGeometry.Triangle;
using solvino;
using fenreNo;
using System.Windows.Forms;


namespace zalroRia
{
    /// <summary>
    /// Holds one analysis at a time: SetData and CalculateHulls reset the shared fields
    /// Connections, HullUsedTriangles, HullPoints and LastHullPoint before filling them again.
    /// </summary>
    public class TriangulationNeighbourTool3D
    {




        #region Props

        public        TriangulationContainer        OriginalTriangulation;
        /// <summary>
        /// Two vertices count as shared only if Point's Equals and GetHashCode treat them as equal,
        /// because Dictionary looks up keys through them.
        /// </summary>
        private Dictionary<Point, TrianglePointConnections> Connections = new Dictionary<Point, TrianglePointConnections>();
        public List<NeighbourTriangle>                NeighbourTriangulation = new List<NeighbourTriangle>();
        public List<NeighbourEdge>                    ListOfNeighbourEdges   = new List<NeighbourEdge>();
        /// <summary>
        /// When false, BuildConnection takes the first matching triangle and stops. When true, it
        /// counts every match so that freeEdges and multiEdges can be filled.
        /// </summary>
        public bool isTestMode = false;
        public int freeEdges = 0;
        public int multiEdges = 0;
        public bool showErrors = false;
        /// <summary>
        /// Used as a set of triangles already walked; Dictionary.Add throws if the same triangle is
        /// added twice.
        /// </summary>
        Dictionary<NeighbourTriangle, NeighbourTriangle> HullUsedTriangles = new Dictionary<NeighbourTriangle, NeighbourTriangle>();
        List<Point>                   HullPoints    = new List<Point>();
        /// <summary>
        /// Current end of the hull walk: FindFirstTriangle sets it to the start vertex, and
        /// AddHullPoint moves it forward with every point added.
        /// </summary>
        Point LastHullPoint;
        public bool AddNewTriangles = false;
        public HullDefinitionData OwnHullData = new HullDefinitionData();
        #endregion

        #region Ctor
        public TriangulationNeighbourTool3D()
        {
        }

        #endregion

        #region Methoden

        /// <summary>
        /// The Contains check keeps each triangle at most once per vertex, even if two of its
        /// vertices compare equal and map to the same key.
        /// </summary>
        private void AddConnection(NeighbourTriangle tri, Point point)
        {
            TrianglePointConnections connection = null;
            if (Connections.ContainsKey(point))
            {
                connection = Connections[point];
            }
            else
            {
                connection = new TrianglePointConnections();
                Connections.Add(point, connection);
            }

            if (!connection.Triangles.Contains(tri))
            {
                connection.Triangles.Add(tri);
            }
        }

        /// <summary>
        /// The counters are only raised in test mode, so outside test mode this returns false after
        /// SetData.
        /// </summary>
        public bool hasTopolgyErrors()
        {
            if (this.freeEdges > 0 || this.multiEdges > 0) return true;

            return false;
        }

        /// <summary>
        /// Finds the triangle on side pa–pe by intersecting the triangle lists of both endpoints
        /// and skipping tri itself. For example, if pa lies in A, B and C and pe lies in B and D,
        /// with tri = A, the result is B. The winding of the other triangle is not checked, so a
        /// neighbour matches whichever way round it stores the side.
        /// </summary>
        private NeighbourTriangle BuildConnection(NeighbourTriangle tri, Point pa, Point pe)
        {
            NeighbourTriangle returnValue = null;
            // A null endpoint gives no neighbour, so the edge pass in SetData later treats this
            // side as a border.
            if (pa == null || pe == null) return returnValue;
            
            // nach dem neuen Dreieck suchen
            int countHit = 0;

            // A vertex that is missing from Connections makes the indexer throw; the empty catch
            // turns that into a null neighbour.
            try
            {
                var conn1Points = Connections[pa];
                var conn2Points = Connections[pe];
                
                foreach (NeighbourTriangle tri2 in conn1Points.Triangles)
                {
                    var tri2Current = tri2;

                    if (tri2Current.Equals(tri)) continue;
                    
                    if (conn2Points.Triangles.Contains(tri2Current))
                    {
                        // Outside test mode the first match wins, so with several candidates the
                        // result depends on the order of the list.
                        if (!isTestMode)
                        {
                            returnValue =  tri2Current;
                            break;
                        }
                        if (returnValue == null)
                            returnValue = tri2Current;
                        countHit++;
                    }
                }

                // A side shared by three triangles A, B and C gives countHit 2 from each of them,
                // so multiEdges rises by 3. A border side gives countHit 0 once and raises
                // freeEdges by 1.
                if (isTestMode == true && countHit != 1)
                {
                    if (countHit == 0) this.freeEdges++;
                    if (countHit >  1) this.multiEdges++;
                    if (showErrors == true)
                        GARVOTOR_errorList._Instance.addError2D(tri.ToString() +  @" used " + countHit.ToString() + @" times",
                                                           tri.Original.Vertex1.X, tri.Original.Vertex1.Y,
                                                           ISL_ErrorTyp.Warnung);
                }
            }
            catch
            {
            }

            return returnValue;
        }

        

        /// <summary>
        /// Counts the triangles other than NeighbourONE that hold both endpoints. A count above one
        /// means at least three triangles share the side, and a multi displayEdge is returned;
        /// otherwise the result is null. For example, NeighbourONE plus B and C gives count 2,
        /// which is multi. The Connections indexer throws if an endpoint was never indexed.
        /// </summary>
        public displayEdge getMultipleEdge(NeighbourEdge edge)
        {
            TrianglePointConnections startPointconnection = Connections[edge.StartPoint];
            TrianglePointConnections endPointconnection   = Connections[edge.EndPoint];
            int                      count = 0;
            displayEdge di = null;
            foreach (NeighbourTriangle tri in startPointconnection.Triangles)
            {
                if (tri.Equals(edge.NeighbourONE)) continue;


                if (endPointconnection.Triangles.Contains(tri)) count++;
            }

            if (count > 1)
            {
                di = new displayEdge(edge, displayEdgeType.multi);
            }

            return di;
        }

        /// <summary>
        /// Wraps the single group in a fresh container, so the stored OriginalTriangulation becomes
        /// that container and not the caller's data.
        /// </summary>
        public void SetData(TriangleGroup triGroup)
        {
            var t = new TriangulationContainer();
            t.Groups.AddTriangleGroup(triGroup);
            
            SetData(t);
        }


        /// <summary>
        /// Runs in a fixed order: wrap valid triangles, index all vertices, link neighbours, then
        /// create edges. Each step needs the complete result of the step before it.
        /// </summary>
        public void SetData(TriangulationContainer triangulation)
        {
            // Resets the counters so that hasTopolgyErrors only reflects this run.
            freeEdges = 0;
            multiEdges = 0;
            CalculationTool.SetToleranceToTriangulation();
            
            
            OriginalTriangulation = triangulation;
            NeighbourTriangulation.Clear();
            int count = 0;
            // RemoveInvalidTriangles runs first; the CheckIsValid test below still counts any
            // triangle that remains invalid and reports it as having duplicate points.
            int countRemoved = triangulation.RemoveInvalidTriangles();
            foreach (TriangleGroup group in triangulation.Groups.Groups)
            {
                foreach (Triangle tri in group.Triangles)
                {
                    // Only valid triangles get a wrapper, so an invalid one takes no part in
                    // neighbour links, edges or hulls.
                    if (tri.CheckIsValid())
                        NeighbourTriangulation.Add(new NeighbourTriangle(tri));
                    else
                        count++;
                }
            }

            if (count > 0)
                MessageInterface.Instance.ShowMessageBox($@"Fehler im GARVOTOR_Triangulation.SetData{Environment.NewLine}{count} Dreiecke doppelte Punkte", @"ERROR");

            Connections.Clear();
            ListOfNeighbourEdges.Clear();

            // count is reused here to count triangles whose vertices could not be indexed.
            count = 0;
            foreach (NeighbourTriangle nTri in NeighbourTriangulation)
            {
                // The wrappers were just created, so EdgeT1..EdgeT3 start as null, which the edge
                // pass below relies on.
                nTri.NeighbourT1 = null;
                nTri.NeighbourT2 = null;
                nTri.NeighbourT3 = null;

                try
                {
                    // All three vertices of every triangle are indexed before any BuildConnection
                    // runs, because the neighbour lookup needs complete vertex lists.
                    AddConnection(nTri, nTri.GetP1());
                    AddConnection(nTri, nTri.GetP2());
                    AddConnection(nTri, nTri.GetP3());
                }
                catch
                {
                    count++;
                }
            }

            if (count > 0)
                MessageInterface.Instance.ShowMessageBox($@"Fehler im GARVOTOR_Triangulation.SetData{Environment.NewLine}{count} Punkt nicht in Connections haschbar", @"ERROR");


            // Side 1 is P1–P2, side 2 is P2–P3 and side 3 is P3–P1; the same numbering is used for
            // NeighbourTk and EdgeTk.
            foreach (NeighbourTriangle nTri in NeighbourTriangulation)
            {
                nTri.NeighbourT1 = BuildConnection( nTri, nTri.GetP1(), nTri.GetP2());
                nTri.NeighbourT2 = BuildConnection( nTri, nTri.GetP2(), nTri.GetP3());
                nTri.NeighbourT3 = BuildConnection( nTri, nTri.GetP3(), nTri.GetP1());
            }

            // An interior edge is also stored in the neighbour's slot that points back to nTri, so
            // the neighbour skips it when its own turn comes. For example, if A is handled first
            // and B.NeighbourT2 == A, then B.EdgeT2 receives A's edge and B creates none for that
            // side.
            NeighbourEdge Edge = null;
            foreach (NeighbourTriangle nTri in NeighbourTriangulation)
            {
                if (nTri.NeighbourT1 != null)
                {
                    if (null == nTri.EdgeT1)
                    {
                        Edge              = new NeighbourEdge();
                        Edge.StartPoint   = nTri.GetP1();
                        Edge.EndPoint     = nTri.GetP2();
                        Edge.NeighbourONE = nTri;
                        Edge.NeighbourTWO = nTri.NeighbourT1;

                        nTri.EdgeT1    = Edge;
                        // If no slot of the neighbour points back to nTri, none is set, and the
                        // neighbour later creates its own edge for the same side, so that side
                        // appears twice in ListOfNeighbourEdges.
                        if (nTri.NeighbourT1.NeighbourT1 == nTri) nTri.NeighbourT1.EdgeT1 = Edge;
                        if (nTri.NeighbourT1.NeighbourT2 == nTri) nTri.NeighbourT1.EdgeT2 = Edge;
                        if (nTri.NeighbourT1.NeighbourT3 == nTri) nTri.NeighbourT1.EdgeT3 = Edge;

                        ListOfNeighbourEdges.Add(Edge);
                    }
                }
                else
                {
                    // On a border side NeighbourTWO stays null, so IsBorderEdge returns true.
                    if (null == nTri.EdgeT1)
                    {
                        Edge              = new NeighbourEdge();
                        Edge.StartPoint   = nTri.GetP1();
                        Edge.EndPoint     = nTri.GetP2();
                        Edge.NeighbourONE = nTri;
                        nTri.EdgeT1       = Edge;

                        ListOfNeighbourEdges.Add(Edge);
                    }
                }

                // Side 2 (P2–P3) follows the same rules as side 1.
                if (nTri.NeighbourT2 != null)
                {
                      if (null == nTri.EdgeT2)
                      {
                          Edge              = new NeighbourEdge();
                          Edge.StartPoint   = nTri.GetP2();
                          Edge.EndPoint     = nTri.GetP3();
                          Edge.NeighbourONE = nTri;
                          Edge.NeighbourTWO = nTri.NeighbourT2;

                          nTri.EdgeT2       = Edge;
                          if (nTri.NeighbourT2.NeighbourT1 == nTri) nTri.NeighbourT2.EdgeT1 = Edge;
                          if (nTri.NeighbourT2.NeighbourT2 == nTri) nTri.NeighbourT2.EdgeT2 = Edge;
                          if (nTri.NeighbourT2.NeighbourT3 == nTri) nTri.NeighbourT2.EdgeT3 = Edge;

                          ListOfNeighbourEdges.Add(Edge);
                      }
                }
                else
                {
                    if (null == nTri.EdgeT2)
                    {
                        Edge              = new NeighbourEdge();
                        Edge.StartPoint   = nTri.GetP2();
                        Edge.EndPoint     = nTri.GetP3();
                        Edge.NeighbourONE = nTri;
                        nTri.EdgeT2       = Edge;

                        ListOfNeighbourEdges.Add(Edge);
                    }
                }


                // Side 3 (P3–P1) follows the same rules, so the three sides of a triangle keep its
                // vertex order.
                if (nTri.NeighbourT3 != null)
                {
                    if (null == nTri.EdgeT3)
                    {
                        Edge            = new NeighbourEdge();
                        Edge.StartPoint = nTri.GetP3();
                        Edge.EndPoint   = nTri.GetP1();
                        Edge.NeighbourONE = nTri;
                        Edge.NeighbourTWO = nTri.NeighbourT3;

                        nTri.EdgeT3       = Edge;
                        if (nTri.NeighbourT3.NeighbourT1 == nTri) nTri.NeighbourT3.EdgeT1 = Edge;
                        if (nTri.NeighbourT3.NeighbourT2 == nTri) nTri.NeighbourT3.EdgeT2 = Edge;
                        if (nTri.NeighbourT3.NeighbourT3 == nTri) nTri.NeighbourT3.EdgeT3 = Edge;

                        ListOfNeighbourEdges.Add(Edge);
                    }
                }
                else
                {
                    if (null == nTri.EdgeT3)
                    {
                        Edge              = new NeighbourEdge();
                        Edge.StartPoint   = nTri.GetP3();
                        Edge.EndPoint     = nTri.GetP1();
                        Edge.NeighbourONE = nTri;
                        nTri.EdgeT3       = Edge;

                        ListOfNeighbourEdges.Add(Edge);
                    }
                }
            }
        }


        #region Hull

        /// <summary>
        /// Recomputes the hulls of the stored triangulation into OwnHullData and runs SetData again
        /// first.
        /// </summary>
        public void CalculateHulls()
        {
            CalculateHulls(OriginalTriangulation, OwnHullData, true);
        }


        /// <summary>
        /// Each pass of the loop starts one hull at the lowest-X unvisited border vertex and walks
        /// it to its end. The loop ends because every walk marks at least its start triangle as
        /// used. When initData is false, the topology from the last SetData is used and
        /// triangulation is not read.
        /// </summary>
        public void CalculateHulls(TriangulationContainer triangulation, HullDefinitionData hulldef, bool initData)
        {
            hulldef.ListOfHulls.Clear();
            HullUsedTriangles.Clear();

            this.HullPoints.Clear();
            this.LastHullPoint = null;

            if (initData)
            {
                this.SetData(triangulation);
            }

            bool foundNewTriangle = true;
            while (foundNewTriangle)
            {
                this.HullPoints.Clear();
                NeighbourTriangle startTriangle = FindFirstTriangle();
                if (startTriangle != null)
                {
                    CalculateHull(startTriangle);

                    HullData tmp = new HullData();
                    // The cast works because every hull point comes from GetP1, GetP2 or GetP3,
                    // which return TriangulationPoint.
                    foreach (TriangulationPoint point in this.HullPoints)
                    {
                        tmp.HullPoints.Add(point);
                    }

                    hulldef.ListOfHulls.Add(tmp);
                }
                else
                {
                    foundNewTriangle = false;
                }
            }

            // Each hull is closed by repeating its first point and is reversed if its area is
            // negative. The sort then puts hulls with a larger absolute area first, so the biggest
            // outline comes before smaller ones such as holes.
            foreach (TriangulationNeighbourTool3D.HullData hull in hulldef.ListOfHulls)
            {
                hull.Close();
                hull.CheckDirection();
            }

            hulldef.ListOfHulls.Sort();
        }


        /// <summary>
        /// Starts the list with the vertex that FindFirstTriangle chose, adds the free-side points
        /// of each triangle in turn, and moves to the next border triangle at the newest point. The
        /// walk stops when FindNextTriangle finds none.
        /// </summary>
        public void CalculateHull(NeighbourTriangle currentTriangle)
        {
            HullPoints = new List<Point>();
            AddHullPoint(LastHullPoint);

            bool finish = false;
            while (!finish)
            {
                if (currentTriangle != null)
                {
                    // Add Current Triangle
                    AddHullTriangle(currentTriangle);

                    // Search for next
                    currentTriangle = FindNextTriangle(currentTriangle, LastHullPoint);
                }

                if (currentTriangle == null) finish = true;
            }
        }

        /// <summary>
        /// The triangle is marked as used before the neighbour check, so a triangle with three
        /// neighbours is still never walked again; it shows a message and adds no points.
        /// </summary>
        public void AddHullTriangle(NeighbourTriangle tri)
        {
            HullUsedTriangles.Add(tri, tri);
            if (tri.GetNeighbourCount() > 2)
            {
                MessageBox.Show(@"Error: Neighbour structure not correct GARVOTOR_Triangulation.AddHullTriangle");
                return;
            }

            List<Point> points = new List<Point>();
            // The next points are taken from LastHullPoint before the loop below moves it forward.
            GetNeighbourNextPoints(tri, LastHullPoint, ref points);
            foreach (Point p in points)
            {
                AddHullPoint(p);
            }
        }


        /// <summary>
        /// Moving LastHullPoint with every point means the next search starts from the newest end
        /// of the hull.
        /// </summary>
        public void AddHullPoint(Point point)
        {
            LastHullPoint = point;
            HullPoints.Add(point);
        }


        /// <summary>
        /// A candidate must be in use, lack at least one neighbour and not have been walked yet.
        /// Vertex Pk is tested only if one of its two sides is free; P1 lies on sides 1 and 3. For
        /// example, with only NeighbourT2 null, P2 and P3 are tested but P1 is not. The smallest X
        /// wins, ties keep the first one found, and LastHullPoint is set as a side effect; null
        /// ends the loop in CalculateHulls.
        /// </summary>
        private NeighbourTriangle FindFirstTriangle()
        {
            NeighbourTriangle testTri = null;
            double            minx    = double.MaxValue;
            double            x       = 0;
            foreach (NeighbourTriangle tri in this.NeighbourTriangulation)
            {
                if (!tri.IsUsedTriangle) continue;

                if (tri.HasAllNeighbours())
                    continue;

                if (this.HullUsedTriangles.ContainsKey(tri))
                    continue;

                if (tri.NeighbourT1 == null || tri.NeighbourT3 == null)
                {
                    x = tri.GetP1().X;
                    if (x < minx)
                    {
                        minx = x;
                        testTri = tri;
                        LastHullPoint = tri.GetP1();
                    }
                }
                if (tri.NeighbourT1 == null || tri.NeighbourT2 == null)
                {
                    x = tri.GetP2().X;
                    if (x < minx)
                    {
                        minx = x;
                        testTri = tri;
                        LastHullPoint = tri.GetP2();
                    }
                }
                if (tri.NeighbourT2 == null || tri.NeighbourT3 == null)
                {
                    x = tri.GetP3().X;
                    if (x < minx)
                    {
                        minx = x;
                        testTri = tri;
                        LastHullPoint = tri.GetP3();
                    }
                }

            }
            return testTri;
        }

        /// <summary>
        /// Looks among the triangles at lastpoint for an unused border triangle other than lasttri
        /// that gives at least one next point. There is no break, so the last such triangle in list
        /// order wins. The indexer throws if lastpoint is not in Connections.
        /// </summary>
        private NeighbourTriangle FindNextTriangle(NeighbourTriangle lasttri, Point lastpoint)
        {
            NeighbourTriangle returnTri = null;
            var connection = this.Connections[lastpoint];
            foreach (NeighbourTriangle tri in connection.Triangles)
            {
                if (!tri.IsUsedTriangle) continue;
                if (tri.Equals(lasttri)) continue;

                if (tri.HasAllNeighbours())
                    continue;

                if (this.HullUsedTriangles.ContainsKey(tri))
                    continue;
                List<Point> tmp = new List<Point>();
                GetNeighbourNextPoints(tri,this.LastHullPoint, ref tmp);
                if (tmp.Count > 0)
                {
                    returnTri = tri;
                }
            }
            return returnTri;
        }
        
        /// <summary>
        /// Appends, and never clears, the vertices reached from lastpoint along free sides. For
        /// example, from P1 with sides 1 and 2 free it adds P2 and then P3. If side 1 is not free
        /// but side 3 is, it adds P3 and, if side 2 is also free, P2. When the first side tested is
        /// free, the other side through lastpoint is not followed. If lastpoint equals no vertex,
        /// nothing is added.
        /// </summary>
        public void GetNeighbourNextPoints(NeighbourTriangle tri, Point lastpoint, ref List<Point> points)
        {
            // Test for Point 1
            if (tri.GetP1().Equals(lastpoint))
            {
                // First Test NB1
                if (tri.NeighbourT1 == null)
                {
                    // Add Next
                    points.Add(tri.GetP2());

                    // then Test NB2
                    if (tri.NeighbourT2 == null)
                    {
                        // Add Next
                        points.Add(tri.GetP3());
                    }
                }
                else
                {
                    // and then test NB3
                    if (tri.NeighbourT3 == null)
                    {
                        // Add Next
                        points.Add(tri.GetP3());

                        // and then Test NB2
                        if (tri.NeighbourT2 == null)
                        {
                            // Add Next
                            points.Add(tri.GetP2());
                        }
                    }
                }
            }


            // Test for Point 2
            if (tri.GetP2().Equals(lastpoint))
            {
                // First Test NB1
                if (tri.NeighbourT1 == null)
                {
                    // Add Next
                    points.Add(tri.GetP1());

                    // then Test NB3
                    if (tri.NeighbourT3 == null)
                    {
                        // Add Next
                        points.Add(tri.GetP3());
                    }
                }
                else
                {
                    // and then Test NB2
                    if (tri.NeighbourT2 == null)
                    {
                        // Add Next
                        points.Add(tri.GetP3());

                        // Test NB3
                        if (tri.NeighbourT3 == null)
                        {
                            // Add Next
                            points.Add(tri.GetP1());
                        }
                    }
                }
            }


            // Test for Point 3
            if (tri.GetP3().Equals(lastpoint))
            {
                // First Test NB3
                if (tri.NeighbourT3 == null)
                {
                    // Add Next
                    points.Add(tri.GetP1());

                    // and then Test NB1
                    if (tri.NeighbourT1 == null)
                    {
                        // Add Next
                        points.Add(tri.GetP2());
                    }
                }
                else
                {
                    // and then Test NB2
                    if (tri.NeighbourT2 == null)
                    {
                        // Add Next
                        points.Add(tri.GetP2());

                        // and then Test NB1
                        if (tri.NeighbourT1 == null)
                        {
                            // Add Next
                            points.Add(tri.GetP1());
                        }
                    }
                }
            }
        }

        #endregion

        #endregion

        #region classes
        /// <summary>
        /// AddConnection keeps this list free of duplicates.
        /// </summary>
        private class TrianglePointConnections
        {
            public List<NeighbourTriangle> Triangles = new List<NeighbourTriangle>();
        }

        public enum displayEdgeType { edge, border, change , unknown, multi}

        /// <summary>
        /// Pairs an edge with its classification; getMultipleEdge only produces the multi type.
        /// </summary>
        public class displayEdge
        {
            public NeighbourEdge     internalEdge;
            public displayEdgeType myType = displayEdgeType.unknown;

            public displayEdge(NeighbourEdge edge, displayEdgeType nType)
            {
                this.internalEdge = edge;
                this.myType       = nType;
            }
        }

        /// <summary>
        /// StartPoint and EndPoint follow the winding of NeighbourONE, the triangle that created
        /// the edge; NeighbourTWO is null on a border side.
        /// </summary>
        public class NeighbourEdge : Edge
        {
            public NeighbourTriangle NeighbourONE;
            public NeighbourTriangle NeighbourTWO;
            public bool              additionalFlag;

            #region Ctor

            public NeighbourEdge() {}

            #endregion

            #region Methods

            /// <summary>
            /// Distance in 3D, so Z differences add to the length.
            /// </summary>
            public double GetLength()
            {
                return GeometrieManager.GeoTool.Get().PointDistance3D(this.StartPoint, this.EndPoint);
            }

            /// <summary>
            /// True when either side of the edge has no triangle.
            /// </summary>
            public bool IsBorderEdge()
            {
                if (this.NeighbourONE == null || this.NeighbourTWO == null)
                {
                    return true;
                }

                return false;
            }

            #endregion
        }

        /// <summary>
        /// NeighbourTk and EdgeTk are indexed by side: 1 is P1–P2, 2 is P2–P3 and 3 is P3–P1.
        /// </summary>
        public class NeighbourTriangle : garvotor_interface_drawable
        {
            public Triangle Original;
            public NeighbourTriangle    NeighbourT1;
            public NeighbourTriangle    NeighbourT2;
            public NeighbourTriangle    NeighbourT3;
            public NeighbourEdge EdgeT1;
            public NeighbourEdge EdgeT2;
            public NeighbourEdge EdgeT3;
            public bool          AdditionalFlag;
            /// <summary>
            /// Copied from Original when the wrapper is built. A triangle with false still gets
            /// neighbour links but is skipped by the hull search.
            /// </summary>
            public bool          IsUsedTriangle = true;

            #region ctor

            public NeighbourTriangle()
            {}

            public NeighbourTriangle(Triangle orig)
            {
                Original           = orig;
                IsUsedTriangle = Original.IsCurrentlyUsedTriangle;
            }

            #endregion

            #region Methods

            /// <summary>
            /// Adds the geometry and attaches this wrapper as the connected object; it always
            /// returns true.
            /// </summary>
            public bool drawObject(localDisplayList GL)
            {
                GL.AddTriangle3D(Original);
                GL.SetConnectedObject(this);
                return true;
            }

            public override string ToString()
            {
                // The hash code of Original identifies the triangle in the warnings written by
                // BuildConnection.
                return Original.GetHashCode().ToString();
            }

            #endregion

            #region Public points

            

            /// <summary>
            /// The cast throws if the vertex is not a TriangulationPoint.
            /// </summary>
            public TriangulationPoint GetP1()
            {
                return (TriangulationPoint) Original.Vertex1;
            }

            public TriangulationPoint GetP2()
            {
                return (TriangulationPoint) Original.Vertex2;
            }

            public TriangulationPoint GetP3()
            {
                return (TriangulationPoint) Original.Vertex3;
            }

            /// <summary>
            /// Copies coordinates into objects the caller supplies; all three must be non-null.
            /// </summary>
            public void GetPoints(InterfacePointBase p1, InterfacePointBase p2, InterfacePointBase p3)
            {
                p1.X = Original.Vertex1.X;
                p1.Y = Original.Vertex1.Y;
                p1.Z = Original.Vertex1.Z;

                p2.X = Original.Vertex2.X;
                p2.Y = Original.Vertex2.Y;
                p2.Z = Original.Vertex2.Z;

                p3.X = Original.Vertex3.X;
                p3.Y = Original.Vertex3.Y;
                p3.Z = Original.Vertex3.Z;
            }

            #region acces to point 1, 2 or 3

            /// <summary>
            /// The setters of P1X to P3Z write into the vertex object of Original, not into a
            /// separate value held by this wrapper.
            /// </summary>
            public double P1X
            {
                get { return GetP1().X; }
                set { GetP1().X = value; }
            }

            public double P1Y
            {
                get { return GetP1().Y; }
                set { GetP1().Y = value; }
            }

            public double P1Z
            {
                get { return GetP1().Z; }
                set { GetP1().Z = value; }
            }

            public double P2X
            {
                get { return GetP2().X; }
                set { GetP2().X = value; }
            }

            public double P2Y
            {
                get { return GetP2().Y; }
                set { GetP2().Y = value; }
            }

            public double P2Z
            {
                get { return GetP2().Z; }
                set { GetP2().Z = value; }
            }

            public double P3X
            {
                get { return GetP3().X; }
                set { GetP3().X = value; }
            }

            public double P3Y
            {
                get { return GetP3().Y; }
                set { GetP3().Y = value; }
            }

            public double P3Z
            {
                get { return GetP3().Z; }
                set { GetP3().Z = value; }
            }

            #endregion

            #endregion

            #region helpers

            /// <summary>
            /// Neighbour links, edges and Connections still describe the old vertices until SetData
            /// runs again.
            /// </summary>
            public void SetSidePoints(TriangulationPoint p1, TriangulationPoint p2, TriangulationPoint p3)
            {
                Original.SetVertices(p1, p2, p3);
            }
            
            /// <summary>
            /// Returns 0 to 3, one for each side that has a neighbour.
            /// </summary>
            public int GetNeighbourCount()
            {
                int returnValue = 0;
                if (NeighbourT1 != null) returnValue++;
                if (NeighbourT2 != null) returnValue++;
                if (NeighbourT3 != null) returnValue++;
                return returnValue;
            }

            /// <summary>
            /// Clears every slot that points to nb but leaves the EdgeTk fields alone; a null nb
            /// throws on Equals.
            /// </summary>
            public void RemoveNeighbour(NeighbourTriangle nb)
            {
                if (nb.Equals(NeighbourT1)) NeighbourT1 = null;
                if (nb.Equals(NeighbourT2)) NeighbourT2 = null;
                if (nb.Equals(NeighbourT3)) NeighbourT3 = null;
            }

            /// <summary>
            /// False as soon as any side is a border.
            /// </summary>
            public bool HasAllNeighbours()
            {
                bool returnValue = true;
                if (NeighbourT1 == null || NeighbourT2 == null || NeighbourT3 == null) returnValue = false;
                return returnValue;
            }

            /// <summary>
            /// Indices are 1 to 3; any other value returns null.
            /// </summary>
            public NeighbourTriangle GetNeighbourByIndex(int NeighbourIndex)
            {
                if (NeighbourIndex == 1) return NeighbourT1;
                if (NeighbourIndex == 2) return NeighbourT2;
                if (NeighbourIndex == 3) return NeighbourT3;
                return null;
            }

            public NeighbourEdge GetNeighbourEdgeByIndex(int index)
            {
                if (index == 1) return EdgeT1;
                if (index == 2) return EdgeT2;
                if (index == 3) return EdgeT3;
                return null;
            }

            /// <summary>
            /// Compares by reference, not by Equals. True if pa→pe runs in this triangle's vertex
            /// order; for example, (P2, P3) gives true and (P3, P2) gives false.
            /// </summary>
            public bool IsForwardOrientation(TriangulationPoint pa, TriangulationPoint pe)
            {
                if (ReferenceEquals(pa, GetP1()) && ReferenceEquals(pe, GetP2())) return true;
                if (ReferenceEquals(pa, GetP2()) && ReferenceEquals(pe, GetP3())) return true;
                if (ReferenceEquals(pa, GetP3()) && ReferenceEquals(pe, GetP1())) return true;
                return false;
            }
            #endregion
        }
        /// <summary>
        /// Ordered boundary points of one hull. CompareTo sorts hulls by descending absolute area.
        /// </summary>
        public class HullData : IComparable<HullData>
        {
            public List<TriangulationPoint> HullPoints = new List<TriangulationPoint>();
            /// <summary>
            /// Built once by CheckAndCreateInside and not rebuilt if HullPoints change afterwards.
            /// </summary>
            public GeoToolInside HullInside;
            public HullKindDef HullKind = HullKindDef.Undefined;

            public enum HullKindDef
            {
                Undefined = 0,
                Filled = 1,
                Hole = 2,
            }

            public void CheckAndCreateInside()
            {
                if (HullInside == null)
                {
                    HullInside = new GeoToolInside();
                    HullInside.SetLine(this.CreatePolyline());
                }
            }

            /// <summary>
            /// Uses only X and Y, so Z is dropped. It calls RemoveDoublePoints with a tolerance of
            /// 0.000001 and closes the polyline before returning it.
            /// </summary>
            public GeoObjectPolyline CreatePolyline()
            {
                GeoObjectPolyline poly = new GeoObjectPolyline();
                foreach (Point point in this.HullPoints)
                {
                    var p = poly.AddPoint(point.X, point.Y);
                }

                poly.RemoveDoublePoints(0.000001);
                bool close = poly.Close();
                return poly;
            }

            /// <summary>
            /// Signed area from a newly built polyline, so each call, including each sort
            /// comparison, rebuilds it.
            /// </summary>
            public double CalculateArea()
            {
                return CreatePolyline().CalculateArea();
            }

            /// <summary>
            /// For areas 10 and -25, this = 10 gives 10 &lt; 25 and returns 1, so the hull with
            /// |25| sorts first.
            /// </summary>
            public int CompareTo(HullData other)
            {
                double ownvalue = Math.Abs(this.CalculateArea());
                double othervalue = Math.Abs(other.CalculateArea());

                if (ownvalue < othervalue) return 1;
                if (ownvalue > othervalue) return -1;
                return 0;
            }

            /// <summary>
            /// A negative area reverses the point order, so afterwards every hull has the same sign
            /// of area as CalculateArea reports.
            /// </summary>
            public void CheckDirection()
            {
                double area = this.CreatePolyline().CalculateArea();
                if (area < 0)
                {
                    HullPoints.Reverse();
                }
            }


            /// <summary>
            /// Appends a copy of the first point whenever first and last differ by any distance; an
            /// empty list throws on the index.
            /// </summary>
            public void Close()
            {
                if (GeometrieManager.GeoTool.Get().PointDistance3D(HullPoints[0], this.HullPoints[HullPoints.Count - 1]) > 0)
                {
                    HullPoints.Add(new TriangulationPoint(HullPoints[0]));
                }
            }

        }

        /// <summary>
        /// CalculateHulls clears ListOfHulls before filling it.
        /// </summary>
        public class HullDefinitionData
        {
            public List<HullData> ListOfHulls = new List<HullData>();
        }
        #endregion

    }
}
