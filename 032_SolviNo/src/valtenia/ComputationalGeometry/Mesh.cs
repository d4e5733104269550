using System;
using valtenia.VectorGeometry;
using System.Collections.Generic;


namespace valtenia.ComputationalGeometry
{
    /// <summary>
    /// Represents a triangle mesh as a list of valid vertices, a list of triangles, and a list of edges.
    /// </summary>
    [Serializable]
    public class Mesh
    {
        #region Attributes

        /// <summary>The _mesh vertices</summary>
        private List<MeshVertex> _meshVertices;
        /// <summary>The triangles of the mesh</summary>
        private MeshTriangleList _meshTriangles;
        /// <summary>The edges of the triangle mesh</summary>
        private MeshEdgeList _meshEdges;

        #endregion Attributes

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Mesh"/> class.
        /// </summary>
        public Mesh()
        {
            _meshVertices = new List<MeshVertex>();
            _meshTriangles = new MeshTriangleList();
            _meshEdges = new MeshEdgeList();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets the mesh vertices.
        /// </summary>
        /// <value>The mesh vertices.</value>
        public List<MeshVertex> MeshVertices
        {
            get { return _meshVertices; }
        }

        /// <summary>
        /// Gets the mesh triangles.
        /// </summary>
        /// <value>The mesh triangles.</value>
        public MeshTriangleList MeshTriangles
        {
            get { return _meshTriangles; }
        }

        /// <summary>
        /// Gets the mesh edges.
        /// </summary>
        /// <value>The mesh edges.</value>
        public MeshEdgeList MeshEdges
        {
            get { return _meshEdges; }
        }


        #endregion Properties

        #region Methods

        #region Building a mesh

        /// <summary>
        /// Builds an instance of Mesh from a list of unordered triangles
        /// </summary>
        /// <param name="unorderedTriangles"> The triangles of the mesh in any order</param>
        /// <param name="relevantDecimals"> Number of decimals to round the point coordinates of the triangles</param>
        /// <param name="includeDegenerateTriangles"> If TRUE, degenerate triangles are included in the Mesh
        /// Degenerate means a triangle with at least two equal vertices</param>
        public void BuildMesh(List<Triangle> unorderedTriangles, int relevantDecimals, bool includeDegenerateTriangles)
        {
            _meshVertices = new List<MeshVertex>();
            _meshTriangles = new MeshTriangleList();
            _meshEdges = new MeshEdgeList();

            #region Suspend Epsilon and building ordered lists of points and triangles

            PointSet pointsInListOfTriangles = new PointSet();
            try
            {
                for (int i = 0; i < unorderedTriangles.Count; i++)//loop on the list of pointers
                {
                    // Round changes the caller's triangles in place, so the later BinarySearch
                    // looks up the rounded coordinates that were stored in the point set.
                    unorderedTriangles[i].Round(relevantDecimals);
                    // Copies are stored, so later changes to the set's points leave the caller's
                    // triangle vertices as they are.
                    int p1Pos = pointsInListOfTriangles.Add(unorderedTriangles[i].Vertex1.DeepCopy());
                    int p2Pos = pointsInListOfTriangles.Add(unorderedTriangles[i].Vertex2.DeepCopy());
                    int p3Pos = pointsInListOfTriangles.Add(unorderedTriangles[i].Vertex3.DeepCopy());
                }

                // Epsilon is suspended to zero so that only points that are exactly equal after
                // rounding merge into one vertex.
                Global.SuspendEpsilon(0, 0);
                pointsInListOfTriangles.RemoveMultiplePoints3d();

                List<Point> unorderedPoints = pointsInListOfTriangles.ToList();
                for (int i = 0; i < unorderedPoints.Count; i++)
                {
                    _meshVertices.Add(new MeshVertex(unorderedPoints[i]));
                }

                #endregion Suspend Epsilon and building ordered lists of points and triangles

                for (int i = 0; i < unorderedTriangles.Count; i++)
                {
                    // BinarySearch needs unorderedPoints in ComparePointXYZ order. A negative
                    // result means the rounded vertex has no exact match, and that aborts the
                    // build.
                    int ip1 = unorderedPoints.BinarySearch(unorderedTriangles[i].Vertex1, new ComparePointXYZ());
                    int ip2 = unorderedPoints.BinarySearch(unorderedTriangles[i].Vertex2, new ComparePointXYZ());
                    int ip3 = unorderedPoints.BinarySearch(unorderedTriangles[i].Vertex3, new ComparePointXYZ());
                    if (ip1 < 0) { throw new Exception("indices not found"); }
                    if (ip2 < 0) { throw new Exception("indices not found"); }
                    if (ip3 < 0) { throw new Exception("indices not found"); }
                    // The indices are positions in unorderedPoints, which is the same order in
                    // which the vertices were appended above.
                    MeshTriangle thisT = new MeshTriangle(ip1, ip2, ip3);
                    if (!includeDegenerateTriangles)//skip degenerates
                    {
                        if (thisT.IsDegenerate())
                        {
                            continue;
                        }
                    }
                    // A triangle already held in the triangle list is skipped, so repeated input
                    // faces add no second set of incidences or adjacencies.
                    if (!_meshTriangles.ContainsKey(thisT))
                    {
                        // The normal is computed before the triangle is linked anywhere, because
                        // the collapse cost reads it.
                        UpdateMeshTriangleNormalVector(thisT);//updated the normal vector

                        _meshVertices[ip1].IncidentTriangles.Add(thisT);
                        _meshVertices[ip2].IncidentTriangles.Add(thisT);
                        _meshVertices[ip3].IncidentTriangles.Add(thisT);

                        // Add returns the edge instance that is already stored when one exists.
                        // Two triangles sharing a side therefore end up in the same edge's
                        // AdjacentTriangles.
                        MeshEdge e1 = _meshEdges.Add(new MeshEdge(ip1, ip2));
                        MeshEdge e2 = _meshEdges.Add(new MeshEdge(ip2, ip3));
                        MeshEdge e3 = _meshEdges.Add(new MeshEdge(ip3, ip1));

                        e1.AdjacentTriangles.Add(thisT);
                        e2.AdjacentTriangles.Add(thisT);
                        e3.AdjacentTriangles.Add(thisT);

                        thisT.MeshEdges[0] = e1;
                        thisT.MeshEdges[1] = e2;
                        thisT.MeshEdges[2] = e3;

                        MeshTriangle t = _meshTriangles.Add(thisT);
                    }
                }

                // Epsilon is resumed on both the normal and the failing path, so the global
                // tolerance is always restored before leaving.
                Global.ResumeEpsilon();
            }
            catch
            {
                Global.ResumeEpsilon();
                throw;
            }
        }

        #endregion Building a mesh

        #region Accessing information

        /// <summary>
        /// Gets the valid mesh vertices.
        /// </summary>
        /// <returns>List&lt;MeshVertex&gt;.</returns>
        public List<MeshVertex> GetActiveMeshVertices()
        {
            // Keying by vertex index removes repeats and returns the vertices in ascending index
            // order. Only vertices referenced by a current triangle are included.
            SortedList<int, MeshVertex> verticesInMesh = new SortedList<int, MeshVertex>();
            foreach (KeyValuePair<MeshTriangle, MeshTriangle> kvp in _meshTriangles)
            {
                MeshTriangle triangle = kvp.Key;
                if (!verticesInMesh.ContainsKey(triangle.MeshVertexIndices[0]))
                {
                    verticesInMesh.Add(triangle.MeshVertexIndices[0], _meshVertices[triangle.MeshVertexIndices[0]]);
                }
                if (!verticesInMesh.ContainsKey(triangle.MeshVertexIndices[1]))
                {
                    verticesInMesh.Add(triangle.MeshVertexIndices[1], _meshVertices[triangle.MeshVertexIndices[1]]);
                }
                if (!verticesInMesh.ContainsKey(triangle.MeshVertexIndices[2]))
                {
                    verticesInMesh.Add(triangle.MeshVertexIndices[2], _meshVertices[triangle.MeshVertexIndices[2]]);
                }
            }

            return new List<MeshVertex>(verticesInMesh.Values);
        }

        /// <summary>
        /// Gets the boundary edges for the current mesh
        /// </summary>
        /// <returns> List of boundary edges</returns>
        public List<MeshEdge> GetMeshBoundaryEdges()
        {
            List<MeshEdge> bEdges = new List<MeshEdge>();
            foreach (KeyValuePair<MeshEdge, MeshEdge> kvp in _meshEdges)
            {
                // An edge with fewer than two adjacent triangles is a border edge. This also
                // counts an edge that has no triangles left.
                if (kvp.Value.AdjacentTriangles.Count < 2)
                {
                    bEdges.Add(kvp.Value);
                }
            }
            return bEdges;
        }

        #endregion Accessing information

        /// <summary> Deletes all the repeated triangles.
        /// Returns the list of MeshTriangle removed</summary>
        /// <returns> All the removed MeshTriangle are returned as a list</returns>
        public List<MeshTriangle> DeleteMultipleTriangles()
        {
            List<MeshTriangle> multipleTriangles = new List<MeshTriangle>();
            // Only triangles with Multiplicity above 1 are handled. They stay in the triangle
            // list, and only their references in the edge and vertex lists are taken out.
            foreach (MeshTriangle key in _meshTriangles.Keys)
            {
                if (key.Multiplicity > 1)
                {
                    multipleTriangles.Add(key);
                }
            }
            for (int i = 0; i < multipleTriangles.Count; i++)
            {
                // One reference is removed per counted copy. A triangle with Multiplicity 3, for
                // example, has up to three entries removed from each edge and vertex list.
                for (int j = 0; j < multipleTriangles[i].Multiplicity; j++)
                {
                    bool removedTriangle = true;
                    removedTriangle = multipleTriangles[i].MeshEdges[0].AdjacentTriangles.Remove(multipleTriangles[i]);
                    removedTriangle = multipleTriangles[i].MeshEdges[1].AdjacentTriangles.Remove(multipleTriangles[i]);
                    removedTriangle = multipleTriangles[i].MeshEdges[2].AdjacentTriangles.Remove(multipleTriangles[i]);
                    removedTriangle = MeshVertices[multipleTriangles[i].MeshVertexIndices[0]].IncidentTriangles.Remove(
                        multipleTriangles[i]);
                    removedTriangle = MeshVertices[multipleTriangles[i].MeshVertexIndices[1]].IncidentTriangles.Remove(
                        multipleTriangles[i]);
                    removedTriangle = MeshVertices[multipleTriangles[i].MeshVertexIndices[2]].IncidentTriangles.Remove(
                        multipleTriangles[i]);
                }
                // Resetting to 1 means a second call finds nothing more to remove for this
                // triangle.
                multipleTriangles[i].Multiplicity = 1;
            }

            return multipleTriangles;
        }

        /// <summary>
        /// Removes the specified vertex and all its incident triangles from the mesh.
        /// It returns the list of edges which are boundary after the removal of the vertex
        /// </summary>
        /// <param name="index">The index of the mesh vertex to remove from the mesh.</param>
        /// <returns>List&lt;MeshEdge&gt;.</returns>
        /// <exception cref="System.Exception"></exception>
        /// <exception cref="System.ArgumentException">Trying to delete an invalid vertex, index= + index</exception>
        public List<MeshEdge> DeleteVertex(int index)
        {
            // A vertex is never removed from the list, only flagged as disposed. This keeps every
            // other triangle's and edge's indices valid.
            MeshVertex v = _meshVertices[index];
            if (v.IsDisposed)
            {
                throw new ArgumentException("Trying to delete an invalid vertex, index=" + index.ToString() + "");
            }
            if (v.IncidentTriangles.Count == 0)
            {
                throw new ArgumentException("Trying to delete an invalid vertex, index=" + index.ToString() + " it's not incident to any triangle");
            }
            List<MeshEdge> boundaryEdges = new List<MeshEdge>();

            // The loop runs backwards because each pass removes the current triangle from
            // v.IncidentTriangles.
            for (int i = v.IncidentTriangles.Count - 1; i >= 0; i--)
            {
                MeshTriangle incidentTriangle = v.IncidentTriangles[i];
                if (!incidentTriangle.HasVertex(index))
                {
                    throw new Exception("A triangle incident to vertex does not have such vertex, Invalid operation");
                }
                bool success = _meshTriangles.Remove(incidentTriangle);
                {
                    if (!_meshVertices[incidentTriangle.MeshVertexIndices[0]].IncidentTriangles.Remove(incidentTriangle))
                    {
                        throw new Exception("Removing triangle TimeSpan" + incidentTriangle.MeshVertexIndices[0].ToString());
                    }
                    if (!_meshVertices[incidentTriangle.MeshVertexIndices[1]].IncidentTriangles.Remove(incidentTriangle))
                    {
                        throw new Exception("Removing triangle TimeSpan" + incidentTriangle.MeshVertexIndices[1].ToString());
                    }
                    if (!_meshVertices[incidentTriangle.MeshVertexIndices[2]].IncidentTriangles.Remove(incidentTriangle))
                    {
                        throw new Exception("Removing triangle TimeSpan" + incidentTriangle.MeshVertexIndices[2].ToString());
                    }

                    //process the three edges of the triangle
                    for (int j = 0; j < 3; j++)
                    {
                        MeshEdge ie = incidentTriangle.MeshEdges[j];
                        // Edges that touch the deleted vertex are dropped outright. The opposite
                        // edge of each triangle is kept and forms the ring around the hole.
                        if (ie.HasVertex(index))//destroy the edge
                        {
                            bool success3 = _meshEdges.Remove(ie);
                        }
                        else
                        {
                            if (!ie.AdjacentTriangles.Remove(incidentTriangle))
                            {
                                throw new Exception("Edge did not have the triangle, Invalid operation");
                            }
                            // Every triangle contributes exactly one opposite edge, so the
                            // returned ring is never empty. An edge shared by two removed
                            // triangles appears twice.
                            boundaryEdges.Add(ie);
                            // An opposite edge with no triangle left is taken out of the edge
                            // list, but it is still returned in the ring.
                            if (ie.AdjacentTriangles.Count == 0)//there are no incident triangles left remove
                            {
                                _meshEdges.Remove(ie);
                            }
                        }
                    }
                }
            }
            // Flagging the vertex makes any later DeleteVertex on the same index throw.
            v.IsDisposed = true;
            return boundaryEdges;
        }

        /// <summary>
        /// Collapses the edge indicated by Triangle mesh edge. From the input edge, the starting vertex is deleted and pointers are adjusted.
        /// The new configuration alters the incident triangles to the deleted vertex, but its positional index is occupied by the "keeping" vertex        
        /// as triangles are removed references to the MeshVertices list are updated to maintain consistent pointers throughout the mesh
        /// </summary>
        /// <param name="edgeToCollapse"> The edge to collapse</param>
        /// <param name="cd"> To which vertex of the edge does it collapse </param>
        /// <exception cref="System.InvalidOperationException">The edge is already collapsed and cannot be collapsed again</exception>
        /// <exception cref="System.NotImplementedException">The specified Collapse direction was not implemented: +
        ///                                                  cd.ToString()</exception>
        /// <exception cref="System.Exception">Collapsing edge, starting and ending vertices are the same,
        ///                                    this is an invalid operation: +
        ///                                    edgeToCollapse.ToString()</exception>
        public void CollapseEdge(MeshEdge edgeToCollapse, MeshEdge.CollapseDirection cd)
        {
            // Int32.MinValue only marks the value as unset. Each valid direction overwrites it,
            // and the other cases throw before it is read.
            int startVertexIndexToDelete = Int32.MinValue;
            int startVertexToProtect = Int32.MinValue;
            switch (cd)
            {
                case MeshEdge.CollapseDirection.ToEndPoint:
                    startVertexIndexToDelete = edgeToCollapse.StartIndex;
                    startVertexToProtect = edgeToCollapse.EndIndex;
                    break;
                case MeshEdge.CollapseDirection.ToStartPoint:
                    startVertexIndexToDelete = edgeToCollapse.EndIndex;
                    startVertexToProtect = edgeToCollapse.StartIndex;
                    break;
                case MeshEdge.CollapseDirection.NotDefined:
                    throw new InvalidOperationException("The edge is already collapsed and cannot be collapsed again: " + edgeToCollapse.ToString());
                default:
                    throw new NotImplementedException("The specified Collapse direction was not implemented: " + cd.ToString() + "");
            }
            if (startVertexToProtect == startVertexIndexToDelete)
            {
                throw new Exception("Collapsing edge, starting and ending vertices are the same, this is an invalid operation: " + edgeToCollapse.ToString());
            }

            // Deleting the vertex leaves a hole bounded by the returned ring edges. The hole is
            // then refilled with a fan from the kept vertex.
            List<MeshEdge> boundaryEdges = DeleteVertex(startVertexIndexToDelete);

            //Create New triangles
            for (int i = 0; i < boundaryEdges.Count; i++)
            {
                MeshEdge bEdge = boundaryEdges[i];
                // Ring edges that already contain the kept vertex are skipped, because a triangle
                // built on them would have two equal corners.
                if (!bEdge.HasVertex(startVertexToProtect))
                {
                    int accessVertexZero = startVertexToProtect;
                    int accessVertexOne = bEdge.StartIndex;
                    int accessVertexTwo = bEdge.EndIndex;

                    MeshTriangle t = new MeshTriangle(accessVertexZero, accessVertexOne, accessVertexTwo);
                    UpdateMeshTriangleNormalVector(t);//updated the normal vector
                    // The instance returned by Add is used from here on, so the incidence lists
                    // hold the stored triangle.
                    t = _meshTriangles.Add(t);
                    _meshVertices[accessVertexZero].IncidentTriangles.Add(t);
                    _meshVertices[accessVertexOne].IncidentTriangles.Add(t);
                    _meshVertices[accessVertexTwo].IncidentTriangles.Add(t);

                    MeshEdge newEdge0 = new MeshEdge(accessVertexZero, accessVertexOne);
                    MeshEdge newEdge1 = new MeshEdge(accessVertexOne, accessVertexTwo);
                    MeshEdge newEdge2 = new MeshEdge(accessVertexTwo, accessVertexZero);

                    // The stored edge instances are reused, so the new triangles share edges with
                    // each other and with the untouched mesh.
                    newEdge0 = _meshEdges.Add(newEdge0);
                    newEdge1 = _meshEdges.Add(newEdge1);
                    newEdge2 = _meshEdges.Add(newEdge2);

                    newEdge0.AdjacentTriangles.Add(t);
                    newEdge1.AdjacentTriangles.Add(t);
                    newEdge2.AdjacentTriangles.Add(t);

                    t.MeshEdges[0] = newEdge0;
                    t.MeshEdges[1] = newEdge1;
                    t.MeshEdges[2] = newEdge2;
                }
            }

            //Update cost of edges connecting to starting vertex. (because those edges went from startEdge to endEdge)
            boundaryEdges.Add(boundaryEdges[0]);
            for (int i = 0; i < boundaryEdges.Count; i++)
            {
                MeshEdge bEdge = boundaryEdges[i];
                MeshVertex myV = _meshVertices[bEdge.StartIndex];//this already is
                for (int j = 0; j < myV.IncidentTriangles.Count; j++)
                {
                    MeshTriangle myT = myV.IncidentTriangles[j];
                    for (int k = 0; k < 3; k++)
                    {
                        MeshEdge myE = myT.MeshEdges[k];
                        if (myE.HasVertex(bEdge.StartIndex))
                        {
                            // The first pass only marks the edges around each ring vertex. The
                            // second pass recomputes exactly the marked ones.
                            myE.Direction = MeshEdge.CollapseDirection.NotDefined;
                        }
                    }
                }
            }

            //Update cost of edges that had the old triangles
            for (int i = 0; i < boundaryEdges.Count; i++)
            {
                MeshEdge bEdge = boundaryEdges[i];
                MeshVertex myV = _meshVertices[bEdge.StartIndex];//this already is
                for (int j = 0; j < myV.IncidentTriangles.Count; j++)
                {
                    MeshTriangle myT = myV.IncidentTriangles[j];
                    for (int k = 0; k < 3; k++)
                    {
                        MeshEdge myE = myT.MeshEdges[k];
                        // UpdateEdgeCollapseCost sets a defined Direction, so an edge reached from
                        // several ring vertices is recomputed only once.
                        if (myE.Direction == MeshEdge.CollapseDirection.NotDefined)
                        {
                            UpdateEdgeCollapseCost(myE);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reduces the number of triangles in this mesh by edge contraction and triangle report.
        /// </summary>
        /// <param name="numTrianglesToKeep">The target number of triangles to keep in this mesh.</param>
        /// <param name="preserveBoundaries">Indicates if boundaries should be kept during the reduction of the mesh.</param>
        public void ReduceMesh(int numTrianglesToKeep, bool preserveBoundaries)
        {
            // Boundary flags are cleared first, so flags from an earlier call with
            // preserveBoundaries set do not block collapses now.
            for (int i = 0; i < _meshVertices.Count; i++)
            {
                _meshVertices[i].IsBoundaryVertex = false;
            }

            if (preserveBoundaries)
            {//find the vertices to preserve
                List<MeshEdge> boundaryEdges = GetMeshBoundaryEdges();
                for (int i = 0; i < boundaryEdges.Count; i++)
                {
                    // Both ends of every border edge are protected. Any edge touching the border
                    // is then never chosen for collapse.
                    _meshVertices[boundaryEdges[i].StartIndex].IsBoundaryVertex = true;
                    _meshVertices[boundaryEdges[i].EndIndex].IsBoundaryVertex = true;
                }
            }

            InitializeEdgeCostList();
            // Each pass collapses one edge. The triangle count normally drops by two, or by one at
            // a border, so the loop may stop just below the target.
            while (_meshTriangles.Count > numTrianglesToKeep)
            {
                MeshEdge bestEdge = null;
                double smallestCost = double.MaxValue;

                // This is a full linear scan per pass, so each pass costs time proportional to the
                // edge count.
                foreach (KeyValuePair<MeshEdge, MeshEdge> kvp in _meshEdges)
                {
                    MeshEdge e = kvp.Value;
                    // The comparison is strict, so among equal costs the first edge met in the
                    // list's order is kept.
                    if (e.CollapseCost < smallestCost)
                    {
                        if (preserveBoundaries)
                        {//test before collapsing that does not contain preserve vertices
                            if (!_meshVertices[e.StartIndex].IsBoundaryVertex && !_meshVertices[e.EndIndex].IsBoundaryVertex)
                            {
                                smallestCost = e.CollapseCost;
                                bestEdge = e;
                            }
                        }
                        else
                        {
                            smallestCost = e.CollapseCost;
                            bestEdge = e;
                        }
                    }
                }

                // Without a candidate the reduction stops early, leaving more triangles than
                // numTrianglesToKeep.
                if (bestEdge == null)
                {//no edge left that may be collapsed
                    break;
                }

                // The direction stored with the cost decides which end is deleted.
                CollapseEdge(bestEdge, bestEdge.Direction);
            }
        }

        #region Private utility methods

        /// <summary>
        /// Updates the mesh triangle normal vector.</summary>
        /// <param name="it">The mesh triangle.</param>
        public void UpdateMeshTriangleNormalVector(MeshTriangle it)
        {
            Point p1 = _meshVertices[it.MeshVertexIndices[0]].Position;
            Point p2 = _meshVertices[it.MeshVertexIndices[1]].Position;
            Point p3 = _meshVertices[it.MeshVertexIndices[2]].Position;

            Vector3d v12 = new Vector3d(p2 - p1);
            Vector3d v13 = new Vector3d(p3 - p1);
            // The cross product of the two sides is zero for a degenerate triangle with repeated
            // or collinear corners.
            Vector3d n = Vector3d.Cross(v12, v13);
            // A normal below double.Epsilon is stored as the zero vector. Its dot product with any
            // normal is then 0, which gives a curvature of 0.5 in the cost.
            if (n.Norm < double.Epsilon)
            {
                it.NormalVector = new Vector3d(0, 0, 0);
            }
            else
            {
                it.NormalVector = n.Normalize();
            }
        }

        /// <summary>
        /// Returns the Eulers characteristic of the mesh.
        /// </summary>
        /// <returns>Returns the Eulers characteristic of the mesh</returns>
        public int EulerCharacteristic()
        {
            // This is F - E + V, counting only vertices that triangles use. A closed tetrahedron
            // gives 4 - 6 + 4 = 2.
            int chi = MeshTriangles.Count - MeshEdges.Count + GetActiveMeshVertices().Count;
            return chi;
        }

        /// <summary>
        /// Tests the consistency of Mesh.
        /// </summary>
        /// <returns>Returns true if the mesh is consistent</returns>
        /// <exception cref="System.Exception">Thrown when the mesh is inconsistent</exception>
        public bool IsMeshConsistent()
        {
            //Triangles must not reference disposed vertices
            foreach (MeshTriangle tOut in _meshTriangles.Keys)
            {
                if (_meshVertices[tOut.MeshVertexIndices[0]].IsDisposed) { throw new Exception("Inconsistent triangles, invalid index"); }
                if (_meshVertices[tOut.MeshVertexIndices[1]].IsDisposed) { throw new Exception("Inconsistent triangles, invalid index"); }
                if (_meshVertices[tOut.MeshVertexIndices[2]].IsDisposed) { throw new Exception("Inconsistent triangles, invalid index"); }
            }

            foreach (KeyValuePair<MeshEdge, MeshEdge> kvp in _meshEdges)
            {
                // The key and the value must be the same instance, because Add hands back the
                // stored value and later code uses it as the shared object.
                if (kvp.Key != kvp.Value)
                {
                    throw new Exception("Inconsistent edges, TimeSpan List key should match TimeSpan Dictionary value");
                }
            }

            foreach (KeyValuePair<MeshTriangle, MeshTriangle> kvp in _meshTriangles)
            {
                if (kvp.Key != kvp.Value)
                {
                    throw new Exception("Inconsistent triangles, TimeSpan List key should match TimeSpan Dictionary value");
                }
            }

            foreach (MeshVertex v in MeshVertices)
            {
                foreach (MeshTriangle t in v.IncidentTriangles)
                {
                    if (!MeshTriangles.ContainsKey(t))
                    {
                        throw new Exception("TimeSpan Incident triangle to vertex that is not part of the list of triangles");
                    }
                    // This compares references, so a triangle equal to a stored one by key but
                    // held as a separate object counts as inconsistent.
                    if (MeshTriangles[t] != t)
                    {
                        throw new Exception("The triangle t does not point to the triangle in the mesh");
                    }
                }
            }

            foreach (MeshTriangle t in MeshTriangles.Values)
            {
                // Only the first vertex of each triangle is checked for the back-reference.
                if (!MeshVertices[t.MeshVertexIndices[0]].IncidentTriangles.Contains(t))
                {
                    throw new Exception("TimeSpan mesh triangle is not among the incident triangles to his first vertex");
                }

                bool foundTriangle = false;

                foreach (MeshTriangle itV in MeshVertices[t.MeshVertexIndices[0]].IncidentTriangles)
                {
                    if (itV == t)
                    {
                        foundTriangle = true;
                    }
                }
                if (!foundTriangle)
                {
                    throw new Exception("incident triangle TimeSpan not found in the list of triangles of the mesh");
                }
            }

            foreach (KeyValuePair<MeshEdge, MeshEdge> kvp in _meshEdges)
            {
                foreach (MeshTriangle tOut in kvp.Value.AdjacentTriangles)
                {
                    if (!_meshTriangles.ContainsKey(tOut))
                    {
                        throw new Exception("Edge mesh triangle not found in the list of triangles of the mesh");
                    }
                    if (_meshTriangles[tOut] != tOut)
                    {
                        throw new Exception("The triangle does not point to the triangle in the mesh");
                    }

                    bool foundTriangle = false;

                    // The edge must appear by reference among the triangle's own three edges.
                    foreach (MeshEdge itE in _meshTriangles[tOut].MeshEdges)
                    {
                        if (itE == kvp.Value)
                        {
                            foundTriangle = true;

                        }
                    }
                    if (!foundTriangle)
                    {
                        throw new Exception("incident triangle TimeSpan not found in the list of triangles of the mesh");
                    }

                }
            }

            return true;

        }

        #endregion Private utility methods


        /// <summary>
        /// Converts the mesh to triangle list.
        /// </summary>
        /// <returns>List&lt;Triangle&gt;.</returns>
        public List<Triangle> ConvertMeshToTriangleList()
        {
            List<Triangle> convertedTriangles = new List<Triangle>();
            foreach (KeyValuePair<MeshTriangle, MeshTriangle> kvp in _meshTriangles)
            {
                MeshTriangle meshT = kvp.Key;
                Point v1 = _meshVertices[meshT.MeshVertexIndices[0]].Position;
                Point v2 = _meshVertices[meshT.MeshVertexIndices[1]].Position;
                Point v3 = _meshVertices[meshT.MeshVertexIndices[2]].Position;
                // Positions are passed straight from the vertices into the new triangles.
                convertedTriangles.Add(new Triangle(v1, v2, v3, false));
            }

            return convertedTriangles;
        }

        /// <summary>
        /// Gets the valid vertex positions as a point set.
        /// </summary>
        /// <returns> The valid vertex positions as point set</returns>
        public PointSet ConvertValidVerticesToPointSet()
        {
            List<MeshVertex> mv = GetActiveMeshVertices();
            PointSet validP = new PointSet();
            for (int i = 0; i < mv.Count; i++)
            {
                int p1 = validP.Add(mv[i].Position);
            }
            return validP;
        }

        /// <summary>
        /// Converts the boundaries to edge list.
        /// </summary>
        /// <returns>List&lt;Edge&gt;.</returns>
        public List<Edge> ConvertBoundariesToEdgeList()
        {
            List<Edge> boundaryEdges = new List<Edge>();
            List<MeshEdge> mEdges = GetMeshBoundaryEdges();
            for (int i = 0; i < mEdges.Count; i++)
            {
                Point v1 = _meshVertices[mEdges[i].StartIndex].Position;
                Point v2 = _meshVertices[mEdges[i].EndIndex].Position;
                boundaryEdges.Add(new Edge(v1, v2));
            }

            return boundaryEdges;
        }

        #region Private Methods

        /// <summary>
        /// Initializes the edge cost list.
        /// </summary>
        private void InitializeEdgeCostList()
        {
            foreach (KeyValuePair<MeshEdge, MeshEdge> kvp in _meshEdges)
            {
                // Every edge gets a cost and a direction before the reduction loop reads them.
                double tt = UpdateEdgeCollapseCost(kvp.Value);
            }
        }

        /// <summary>
        ///  Updates Collapse cost of a edge in the triangle mesh.  The MeshEdge.direction is also set
        ///  If an edge makes triangles point in different directions, the cost should be sufficiently high to make sure
        ///  that edge is not a candidate for collapse 
        /// </summary>
        /// <param name="ie">The input TriangleMeshEdge.</param>
        /// <returns>The cost of collapsing the edge</returns>
        private double UpdateEdgeCollapseCost(MeshEdge ie)
        {
            MeshVertex v0 = _meshVertices[ie.StartIndex];
            MeshVertex v1 = _meshVertices[ie.EndIndex];

            // The cost scales with edge length, so of two equally flat edges the shorter one is
            // collapsed first.
            double edgeLenght = new Vector3d(v0.Position - v1.Position).Norm;
            List<MeshTriangle> adjacentTriangles = ie.AdjacentTriangles;
            int numberAdjacentTriangles = adjacentTriangles.Count;
            int numberV0IncidentTriangles = v0.IncidentTriangles.Count;
            int numberV1IncidentTriangles = v1.IncidentTriangles.Count;
            {
                double minCostForV0 = 0;
                for (int i = 0; i < numberV0IncidentTriangles; i++)
                {
                    //MeshVerices whose triangle normals are the least aligned with the normal face of the opposite triangles in edge imod
                    double curvature = 1;
                    Vector3d normalFacev0 = v0.IncidentTriangles[i].NormalVector;
                    for (int j = 0; j < numberAdjacentTriangles; j++)
                    {
                        double prod = Vector3d.Dot(normalFacev0, adjacentTriangles[j].NormalVector);
                        // (1 - dot) / 2 maps unit normals onto [0, 1]. Parallel normals give 0,
                        // perpendicular ones give 0.5 and opposite ones give 1. The minimum takes
                        // the best-aligned adjacent face.
                        curvature = Math.Min(curvature, (1 - prod) / 2);
                    }
                    // The maximum over the vertex's faces records its worst-aligned face. A vertex
                    // whose faces are all coplanar with the edge's faces scores 0.
                    minCostForV0 = Math.Max(minCostForV0, curvature);
                }

                double minCostForV1 = 0;
                for (int i = 0; i < numberV1IncidentTriangles; i++)
                {
                    //MeshVerices whose triangle normals are the least aligned with the normal face of the opposite triangles in edge imod
                    double curvature = 1;
                    Vector3d normalFacev1 = v1.IncidentTriangles[i].NormalVector;
                    for (int j = 0; j < numberAdjacentTriangles; j++)
                    {
                        double prod = Vector3d.Dot(normalFacev1, adjacentTriangles[j].NormalVector);
                        curvature = Math.Min(curvature, (1 - prod) / 2);
                    }
                    minCostForV1 = Math.Max(minCostForV1, curvature);
                }

                // The end with the higher score is the one deleted. On a tie the end vertex is
                // deleted, because the direction is then ToStartPoint. For example, an edge of
                // length 2 with scores 0.5 and 0.1 gets cost 1.0 and collapses toward its end
                // point.
                if (minCostForV0 > minCostForV1)
                {
                    ie.Direction = MeshEdge.CollapseDirection.ToEndPoint;
                    ie.CollapseCost = edgeLenght * minCostForV0;
                }
                else
                {
                    ie.Direction = MeshEdge.CollapseDirection.ToStartPoint;
                    ie.CollapseCost = edgeLenght * minCostForV1;
                }
                return ie.CollapseCost;
            }
        }

        #endregion Private Methods

        #endregion Methods
    }
}
