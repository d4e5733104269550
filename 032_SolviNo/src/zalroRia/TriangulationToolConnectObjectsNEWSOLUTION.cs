/*
 * Turns triangulated horizons into editable point-and-edge graphs, cleans those graphs and builds
 * new horizons from them. A CalculationObject copies a horizon's points into CalcPoints and its
 * neighbour edges into CalcEdges. Each edge is tagged internal, hull or constraint, and AddEdge
 * and RemoveEdge keep each point's ConnectedEdges in step. The correction entry points build one
 * or two such objects and may insert each one's hull points onto the other's hull edges. They then
 * merge short edges, round coordinates to three decimals, chain hull edges into CalcHull polylines
 * and call CreateResultHorizon to retriangulate and clip.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GeometrieManager;
using valtenia.VectorGeometry;
using solvino;
using solsaBex;
using static lorlaZa.graphicDataSource;

namespace zalroRia
{
    public class TriangulationToolConnectObjectsNEWSOLUTION
    {
        /// <summary>
        /// Role tag used for both edges and points; InternalObject, the first value, is what a new
        /// CalcPoint or CalcEdge holds until something sets it.
        /// </summary>
        public enum ObjectTypeDef
        {
            InternalObject,
            HullObject,
            ConstraintObject
        }

        /// <summary>
        /// Which side of a region a hull edge or chain bounds; Undefined stays on non-border edges
        /// and on border edges whose BorderType is neither inner nor outer.
        /// </summary>
        public enum HullTypeDef
        {
            Undefined,
            InnerHull,
            OuterHull
        }

        /// <summary>
        /// Editable copy of one horizon's triangulation as points and edges. Built from a horizon,
        /// it loads all points and edges at once; built empty, only the hull data a caller computes
        /// into InternalObject is filled. HullList stays empty until CreateHullObjectList runs, and
        /// CreateResultHorizon depends on it.
        /// </summary>
        public class CalculationObject
        {
            public solsaBex.isl_interface_dgmHorizon OriginalHorizon;
            /// <summary>
            /// Replaced by the horizon's own calculation data in the horizon constructor; with the
            /// empty constructor this fresh instance is the one used.
            /// </summary>
            public TriangulationNeighbourTool InternalObject = new TriangulationNeighbourTool();
            public TriangulationNeighbourTool.HullDefinitionData HullDefData = new TriangulationNeighbourTool.HullDefinitionData();
            public GeoToolInside InsideTool = new GeoToolInside();

            /// <summary>
            /// Working graph; edges refer to these points as objects, not by coordinates.
            /// </summary>
            public List<CalcPoint> PointList = new List<CalcPoint>();
            public List<CalcEdge> EdgeList = new List<CalcEdge>();
            public List<CalcHull> HullList = new List<CalcHull>();

            public bool HasChanges;

            /// <summary>
            /// Links each source triangulation point to the CalcPoint made from it, so
            /// LoadTriangleEdges can find edge endpoints by identity. Only LoadPointData fills it;
            /// points added later through FindOrCreatePoint are not entered.
            /// </summary>
            public Dictionary<TriangulationPoint, CalcPoint> TemporaryPointDictionary = new Dictionary<TriangulationPoint, CalcPoint>();

            public CalculationObject()
            {
            }

            /// <summary>
            /// The steps run in order: prepare the horizon's calculation data, fetch it, compute
            /// hulls and their kind, then load points before edges, since edges look their
            /// endpoints up in TemporaryPointDictionary.
            /// </summary>
            public CalculationObject(solsaBex.isl_interface_dgmHorizon dgm)
            {
                this.OriginalHorizon = dgm;
                dgm.IF_ClearUnusedTriangles();
                dgm.IF_REALLYSetCalculationData();
                this.InternalObject = (TriangulationNeighbourTool)dgm.IF_GetInternalCalculationData();
                InternalObject.CalculateHulls( (TriangulationContainer)dgm.IF_GetTriangulationContainer(), HullDefData);
                InternalObject.PerformCheckHullKind();
                this.LoadPointData();
                this.LoadTriangleEdges();

            }

            public void SetHasChanges()
            {
                this.HasChanges = true;
            }
            /// <summary>
            /// Creates one CalcPoint per referenced point of the original container, copying
            /// coordinates and name; Dictionary.Add throws if the same point object comes twice.
            /// </summary>
            public void LoadPointData()
            {
                foreach (TriangulationPoint actpoint in this.InternalObject.OriginalTriangulationContainer.GetReferencedPoints())
                {
                    CalcPoint newpoint = new CalcPoint(actpoint.GetOriginal());
                    this.PointList.Add(newpoint);
                    this.TemporaryPointDictionary.Add(actpoint, newpoint);
                }
            }
            public void LoadTriangleEdges()
            {
                // Each neighbour edge becomes at most one CalcEdge: an edge with an endpoint
                // missing from the dictionary is skipped, and AddEdge drops reversed duplicates.
                foreach (TriangulationNeighbourTool.NeighbourEdge ne in InternalObject.ListOfNeighbourEdges)
                {
                    if (this.TemporaryPointDictionary.TryGetValue((TriangulationPoint)ne.StartPoint, out CalcPoint StartPoint))
                    {
                        if (this.TemporaryPointDictionary.TryGetValue((TriangulationPoint)ne.EndPoint, out CalcPoint EndPoint))
                        {
                            ObjectTypeDef ott = ObjectTypeDef.InternalObject;
                            HullTypeDef htt = HullTypeDef.Undefined;
                            // Border status outranks the user-defined kind, so a border edge that
                            // is also user-defined is still tagged HullObject; both endpoints
                            // become hull points.
                            if (ne.IsBorderEdge())
                            {
                                ott = ObjectTypeDef.HullObject;
                                StartPoint.PointType = ott;
                                EndPoint.PointType = ott;
                                if (ne.BorderType == TriangulationNeighbourTool.NeighbourEdge.BorderTypeDefinition.InnerBorderEdge)
                                {
                                    htt = HullTypeDef.InnerHull;
                                }
                                else if (ne.BorderType == TriangulationNeighbourTool.NeighbourEdge.BorderTypeDefinition.OuterBorderEdge)
                                {
                                    htt = HullTypeDef.OuterHull;
                                }
                            }
                            else if (ne.NeighbourEdgeKind == TriangulationNeighbourTool.NeighbourEdge.NeighbourEdgeKindDefinition.UserDefinedEdge)
                            {
                                ott = ObjectTypeDef.ConstraintObject;
                            }

                            this.AddEdge(StartPoint, EndPoint, ott, htt, ne.HullConnection);
                        }
                    }
                }
            }
            /// <summary>
            /// Reuses a point closer than CalcPoint.Tolerance; otherwise appends a new unnamed
            /// CalcPoint that copies only X, Y and Z.
            /// </summary>
            public CalcPoint FindOrCreatePoint(solsaBex.InterfacePointBase basepoint)
            {
                //schon mal vorhanden?
                CalcPoint result = this.FindPoint(basepoint);
                if (result == null)
                {
                    //nicht vorhanden -> Neuanlage
                    result = new CalcPoint(basepoint);
                    this.PointList.Add(result);
                }
                return result;
            }
            public CalcPoint FindPoint(solsaBex.InterfacePointBase basepoint)
            {
                //suche vorhandenen Punkt
                CalcPoint resultpoint = null;
                // Starting the best distance at the tolerance means only points nearer than 1e-7
                // qualify, and among several the nearest wins; with no match the result is null.
                double smalldist = CalcPoint.Tolerance;
                foreach (CalcPoint searchpoint in this.PointList)
                {
                    double dist = GeoTool.Get().PointDistance(basepoint, searchpoint);
                    if (dist < smalldist)
                    {
                        smalldist = dist;
                        resultpoint = searchpoint;
                    }
                }
                return resultpoint;
            }

            /// <summary>
            /// InsertPointFromOpposite uses this to choose between the projected and the exact plan
            /// position.
            /// </summary>
            public bool CheckPointInside(solsaBex.InterfacePointBase checkpoint)
            {
                return InsideTool.CheckPointInside(checkpoint);
            }

            /// <summary>
            /// Finds the edge of the given type onto which the point projects with meet kind
            /// MeetAbsolute and the smallest meet distance below 0.001. On success pointonedge gets
            /// the projected X and Y with Z from CalculateZCoord along the edge, and resultdistance
            /// holds the winning distance.
            /// </summary>
            public bool FindEdgeByPoint(CalcPoint searchpoint, ObjectTypeDef objecttype, out CalcEdge resultedge, ref GeoPoint3D pointonedge, ref double resultdistance)
            {
                //nähere Kante suchen
                bool result = false;
                resultedge = null;
                // The incoming value is discarded: the search limit is always 0.001, so a caller
                // cannot widen it.
                resultdistance = 0.001;
                GeoPoint localpoint = new GeoPoint();
                double meetpointdistance;
                foreach (CalcEdge actedge in this.EdgeList)
                {
                    if (actedge.EdgeType == objecttype)
                    {
                        //nur passende Seiten checken
                        GeoTool.MeetPointDef mpd = GeoTool.Get().CheckPointOnLineDistance(
                            actedge.PA, actedge.PE, searchpoint, ref localpoint, out meetpointdistance);
                        if (mpd == GeoTool.MeetPointDef.MeetAbsolute)
                        {
                            // Strictly smaller, so on a tie the earlier edge in EdgeList is kept.
                            if (meetpointdistance < resultdistance)
                            {
                                resultdistance = meetpointdistance;
                                resultedge = actedge;
                                pointonedge.setCoord(localpoint.X, localpoint.Y, GeoTool.CalculateZCoord(actedge.PA, actedge.PE, localpoint));
                                result = true;
                            }
                        }
                    }
                }
                return result;
            }

            /// <summary>
            /// Brings a hull point of the other object onto this object's hull. A point already
            /// within tolerance is moved onto the opposite point's X and Y and marked as hull;
            /// otherwise the nearest hull edge within 0.001 is split at a new point. If no hull
            /// edge is that close, nothing changes.
            /// </summary>
            public void InsertPointFromOpposite(CalcPoint oppositepoint)
            {
                //Punkt schon bekannt?
                CalcPoint localpoint = FindPoint(oppositepoint);
                if (localpoint == null)
                {
                    //nein
                    CalcEdge nearestedge = null;
                    GeoPoint3D meetpoint = new GeoPoint3D();
                    double nearestdistance = 0.0;
                    if (FindEdgeByPoint(oppositepoint, ObjectTypeDef.HullObject, out nearestedge, ref meetpoint, ref nearestdistance))
                    {
                        //Differenz fixieren
                        if (!CheckPointInside(oppositepoint))
                        {
                            meetpoint.setCoord(oppositepoint.X, oppositepoint.Y, meetpoint.Z);
                        }
                        SplitEdgeOnPoint(nearestedge, meetpoint);
                    }
                }
                else
                {
                    //ja -> Ergebnis merken
                    localpoint.SetCoord(oppositepoint.X, oppositepoint.Y, localpoint.Z);
                    localpoint.PointType = ObjectTypeDef.HullObject;
                }
            }
            /// <summary>
            /// Detaches the edge from EdgeList and from every point's ConnectedEdges by scanning
            /// all points; the edge's own PA and PE stay set.
            /// </summary>
            public void RemoveEdge(CalcEdge edge)
            {
                if (this.EdgeList.Contains(edge))
                {
                    this.EdgeList.Remove(edge);
                }
                foreach (CalcPoint actpoint in this.PointList)
                {
                    if (actpoint.ConnectedEdges.Contains(edge))
                    {
                        bool success = actpoint.ConnectedEdges.Remove(edge);
                    }
                }
            }
            /// <summary>
            /// Creates an edge and registers it with both endpoints. Returns null for a loop (the
            /// same point twice) or when an edge already joins the two points in either direction,
            /// found by a linear scan of EdgeList.
            /// </summary>
            public CalcEdge AddEdge(CalcPoint pa, CalcPoint pe, ObjectTypeDef edgetype, HullTypeDef hulltype, TriangulationNeighbourTool.HullData hullconnection)
            {
                CalcEdge result = null;
                bool addedge = true;
                if (pa == pe)
                {
                    return null;
                }
                foreach (CalcEdge edge in this.EdgeList)
                {
                    // Compares CalcPoint objects by reference: two distinct points at equal
                    // coordinates do not count as a duplicate.
                    if ((edge.PA == pa & edge.PE == pe) |
                        (edge.PA == pe & edge.PE == pa))
                    {
                        addedge = false;
                        break;
                    }
                }

                if (addedge)
                {
                    result = new CalcEdge();
                    result.EdgeType = edgetype;
                    result.HullType = hulltype;
                    result.HullConnection = hullconnection;
                    this.EdgeList.Add(result);
                    result.PA = pa;
                    if (!pa.ConnectedEdges.Contains(result))
                    {
                        pa.ConnectedEdges.Add(result);
                    }
                    result.PE = pe;
                    if (!pe.ConnectedEdges.Contains(result))
                    {
                        pe.ConnectedEdges.Add(result);
                    }
                }
                // Runs even when the edge already existed and none was made, so an existing edge's
                // endpoints still get the hull type.
                if (edgetype == ObjectTypeDef.HullObject)
                {
                    pa.PointType = ObjectTypeDef.HullObject;
                    pe.PointType = ObjectTypeDef.HullObject;
                }
                return result;
            }

            /// <summary>
            /// Replaces one edge by two halves meeting at the split point and joins that point to
            /// the third corner of each triangle the edge bordered. Example: edge A–B with
            /// triangles A–B–C and A–B–D gives halves A–S and B–S plus internal edges C–S and D–S.
            /// </summary>
            public void SplitEdgeOnPoint(CalcEdge splitedge, InterfacePointBase splitpoint)
            {
                // Couples come from the endpoints' ConnectedEdges and exclude splitedge itself, so
                // reading them before the removal gives the same list as after it.
                List<CalcEdgeCouple> couplelist = GetEdgeCouples(splitedge);
                // An existing point within tolerance of splitpoint is reused, so the split point
                // may already carry other edges.
                CalcPoint splittingpoint = FindOrCreatePoint(splitpoint);
                splittingpoint.PointType = ObjectTypeDef.HullObject;
                //bisherige Kante entfernen
                this.RemoveEdge(splitedge);
                //zwei neue Kanten bauen
                CalcEdge edge_ONE = AddEdge(splitedge.PA, splittingpoint, splitedge.EdgeType, splitedge.HullType, splitedge.HullConnection);
                // After RemoveEdge the old edge's PA and PE are still set, so they can be read
                // here; both halves copy its edge type, hull type and HullConnection.
                CalcEdge edge_TWO = AddEdge(splitedge.PE, splittingpoint, splitedge.EdgeType, splitedge.HullType, splitedge.HullConnection);
                //Kanten mit gemeinsamen Punkten verbinden
                foreach (CalcEdgeCouple ecouple in couplelist)
                {
                    // Links to triangle tips are internal; AddEdge returns null for a tip that
                    // appears in several couples or is already joined to the split point.
                    CalcEdge xx = AddEdge(ecouple.CommonPoint, splittingpoint, ObjectTypeDef.InternalObject, HullTypeDef.Undefined, null);
                }
            }

            /// <summary>
            /// Pairs each other edge at PA with each other edge at PE and keeps the pairs that
            /// share an endpoint; that shared point is the third corner of a triangle over onedge.
            /// The nested loop costs the product of the two endpoint degrees.
            /// </summary>
            public static List<CalcEdgeCouple> GetEdgeCouples(CalcEdge onedge)
            {
                List<CalcEdgeCouple> result = new List<CalcEdgeCouple>();
                foreach (CalcEdge edgeONE in onedge.PA.ConnectedEdges)
                {
                    if (onedge != edgeONE)
                    {
                        foreach (CalcEdge edgeTWO in onedge.PE.ConnectedEdges)
                        {
                            if (onedge != edgeTWO)
                            {
                                CalcPoint commonpoint = null;
                                // The four checks run in sequence and a later match overwrites an
                                // earlier one, so when several endpoints coincide the last test
                                // decides.
                                if (edgeONE.PA == edgeTWO.PA)
                                {
                                    commonpoint = edgeONE.PA;
                                }
                                if (edgeONE.PA == edgeTWO.PE)
                                {
                                    commonpoint = edgeONE.PA;
                                }
                                if (edgeONE.PE == edgeTWO.PA)
                                {
                                    commonpoint = edgeONE.PE;
                                }
                                if (edgeONE.PE == edgeTWO.PE)
                                {
                                    commonpoint = edgeONE.PE;
                                }
                                if (commonpoint != null)
                                {
                                    CalcEdgeCouple newcouple = new CalcEdgeCouple();
                                    newcouple.EdgeONE = edgeONE;
                                    newcouple.EdgeTWO = edgeTWO;
                                    newcouple.CommonPoint = commonpoint;
                                    result.Add(newcouple);
                                }
                            }
                        }
                    }
                }
                return result;
            }


            /// <summary>
            /// Builds a new horizon from the graph. It adds the points that at least one edge uses,
            /// passes in all edges, triangulates and may re-add constraint edges. It then trims
            /// triangles by the hull polylines and computes hull and border data.
            /// CreateHullObjectList must have run first, since the trimming reads HullList.
            /// </summary>
            public solsaBex.isl_interface_dgmHorizon CreateResultHorizon(string name, double refheight, bool addConstraints)
            {
                solsaBex.isl_interface_dgmHorizon newhorizon = solsaBex.InterfaceModuleDGM._Instance.IF_CreateHorizon();
                newhorizon.IF_SetPropertyName(name);
                newhorizon.IF_SetPropertyReferenceHorizonHeight(refheight);
                // Extents cover every point, including ones no edge uses any more.
                GeoExtents exes = new GeoExtents();
                foreach (CalcPoint a in this.PointList)
                {
                    exes.ExtendByPoint(a);
                }
                newhorizon.IF_CreateSearchData(exes);
                // AddPointToResult is reset and then set from edge endpoints, so points left
                // without edges after short-edge merging are not added.
                foreach (CalcPoint a in this.PointList)
                {
                    a.AddPointToResult = false;
                }
                foreach (CalcEdge edge in this.EdgeList)
                {
                    edge.PA.AddPointToResult = true;
                    edge.PE.AddPointToResult = true;
                }
                foreach (CalcPoint a in this.PointList)
                {
                    if (a.AddPointToResult)
                    {
                        // Points keep their names; the code argument is always empty.
                        newhorizon.IF_AddPoint(a.X, a.Y, a.Z, a.Name, "");
                    }
                }
                newhorizon.IF_CreateSearchData(exes);
                // Every edge, whatever its type, goes to the horizon before triangulating;
                // IF_ClearAllEdges removes them afterwards.
                foreach (CalcEdge a in this.EdgeList)
                {
                    newhorizon.IF_AddEdgeWithPointControl((solsaBex.InterfacePointBase)a.PA, (solsaBex.InterfacePointBase)a.PE);
                }
                bool performvalid = newhorizon.IF_PerformTriangulation(false);
                newhorizon.IF_ClearAllEdges();
                // Constraint edges are added only after the triangulation has run, and only when
                // addConstraints is set.
                if (addConstraints)
                {
                    foreach (CalcEdge edge in this.GetConstraintEdgeList())
                    {
                        newhorizon.IF_AddEdgeWithPointControl((solsaBex.InterfacePointBase)edge.PA, (solsaBex.InterfacePointBase)edge.PE);
                    }
                }
                // With a single hull, triangles outside it are removed whatever its HullType. With
                // several hulls, or none, outer hulls cut away the outside and inner hulls the
                // inside, while Undefined hulls are passed to neither call.
                if (this.HullList.Count == 1)
                {
                    TriangulationRepairTool.RemoveOutsidePolyline((TriangulationContainer)newhorizon.IF_GetTriangulationContainer(), this.HullList[0].HullPolyline);
                }
                else
                {
                    List<GeoObjectPolyline> outerhulls = new List<GeoObjectPolyline>();
                    List<GeoObjectPolyline> innerhulls = new List<GeoObjectPolyline>();
                    foreach (CalcHull hull in this.HullList)
                    {
                        if (hull.HullType == HullTypeDef.OuterHull)
                        {
                            outerhulls.Add(hull.HullPolyline);
                        }
                        if (hull.HullType == HullTypeDef.InnerHull)
                        {
                            innerhulls.Add(hull.HullPolyline);
                        }
                    }
                    TriangulationRepairTool.RemoveOutsidePolylines((TriangulationContainer)newhorizon.IF_GetTriangulationContainer(), outerhulls);
                    TriangulationRepairTool.RemoveInsidePolylines((TriangulationContainer)newhorizon.IF_GetTriangulationContainer(), innerhulls);
                }

                newhorizon.IF_PerformCalculateHullsAndBorderlines();
                newhorizon.IF_ClearCalculationData();
                return newhorizon;

            }

            /// <summary>
            /// Shows a message box at the start and at the end for the given step label, plus one
            /// for each point whose name is longer than three characters and starts with '8'. It
            /// blocks on every box and changes no data.
            /// </summary>
            public void PerformPointNameCheck(string step)
            {
                DialogResult res = MessageBox.Show("Prüfung Points: " + step);
                foreach (CalcPoint cp in PointList)
                {
                    string name = cp.Name;
                    if (name.Length > 3)
                    {
                        if (name[0] == '8')
                        {
                            DialogResult res22 = MessageBox.Show("ERROR - 8 " + name);
                        }
                    }
                }
                MessageBox.Show("fertig " + step);
            }
            /// <summary>
            /// Builds a horizon from the edges alone, with no IF_AddPoint calls, triangulates it,
            /// registers it in the module and refreshes it, so it is shown at once. Edges are not
            /// cleared and no hull trimming is done.
            /// </summary>
            public solsaBex.isl_interface_dgmHorizon CreateTestHorizon(string name)
            {
                solsaBex.isl_interface_dgmHorizon newhorizon = solsaBex.InterfaceModuleDGM._Instance.IF_CreateHorizon();
                newhorizon.IF_SetPropertyName(name);
                GeoExtents exes = new GeoExtents();
                foreach (CalcPoint a in this.PointList)
                {
                    exes.ExtendByPoint(a);
                }
                newhorizon.IF_CreateSearchData(exes);
                foreach (CalcEdge a in EdgeList)
                {
                    newhorizon.IF_AddEdgeWithPointControl((solsaBex.InterfacePointBase)a.PA, (solsaBex.InterfacePointBase)a.PE);
                }
                bool performok = newhorizon.IF_PerformTriangulation(false);
                newhorizon.IF_SetPropertyName(name);
                InterfaceModuleDGM._Instance.IF_AddHorizonNode(newhorizon);
                InterfaceModuleDGM._Instance.IF_PerformCompleteRefresh();
                return newhorizon;
            }

            /// <summary>
            /// Walks backwards so RemoveAt does not shift entries still to be visited; the points'
            /// ConnectedEdges lists are not touched.
            /// </summary>
            public void RemoveInvalidEdges()
            {
                for (int i = this.EdgeList.Count - 1; i >= 0; i--)
                {
                    if (this.EdgeList[i].InValid)
                    {
                        this.EdgeList.RemoveAt(i);
                    }
                }
            }

            /// <summary>
            /// Hull edges in EdgeList order, in a new list, so removing from it leaves EdgeList
            /// alone.
            /// </summary>
            public List<CalcEdge> GetHullEdgeList()
            {
                List<CalcEdge> result = new List<CalcEdge>();
                foreach (CalcEdge actedge in this.EdgeList)
                {
                    if (actedge.EdgeType == ObjectTypeDef.HullObject)
                    {
                        result.Add(actedge);
                    }
                }
                return result;
            }

            /// <summary>
            /// Constraint edges in EdgeList order; CreateResultHorizon uses them when
            /// addConstraints is set.
            /// </summary>
            public List<CalcEdge> GetConstraintEdgeList()
            {
                List<CalcEdge> result = new List<CalcEdge>();
                foreach (CalcEdge actedge in this.EdgeList)
                {
                    if (actedge.EdgeType == ObjectTypeDef.ConstraintObject)
                    {
                        result.Add(actedge);
                    }
                }
                return result;
            }

            /// <summary>
            /// Rebuilds HullList by chaining hull edges into polylines. A chain starts from the
            /// first unused hull edge. It keeps appending the far end of the unused edge, with the
            /// same HullConnection, whose near end lies closest to the current last point. It stops
            /// when nothing lies within 1.0 or the chain returns within 0.001 of its start.
            /// Example: edges A–B, B–C, C–D and D–A give A, B, C, D, then D–A's far end matches A,
            /// closing a four-point hull.
            /// </summary>
            public void CreateHullObjectList()
            {
                // Earlier hulls are discarded on each call.
                this.HullList.Clear();
                List<CalcEdge> editedges = this.GetHullEdgeList();
                CalcHull result = null;

                while (editedges.Count > 0)
                {
                    result = new CalcHull();
                    CalcEdge firstedge = editedges[0];
                    editedges.Remove(firstedge);
                    result.HullPointList.Add(firstedge.PA);
                    result.HullPointList.Add(firstedge.PE);
                    // The whole chain takes the first edge's HullType; the types of later edges
                    // are not checked.
                    result.HullType = firstedge.HullType;

                    while (true)
                    {
                        CalcEdge foundEdge = null;
                        CalcPoint foundPoint = null;
                        // Candidate ends must lie closer than 1.0 to the last point; the nearest
                        // one wins.
                        double dist = 1.0;

                        // Suche nächste Kante
                        foreach (CalcEdge searchedge in editedges)
                        {
                            // Only edges of the same hull group are joined, compared with ==.
                            if (firstedge.HullConnection == searchedge.HullConnection)
                            {
                                double dist1 = GeoTool.Get().PointDistance(result.HullPointList[result.HullPointList.Count - 1], searchedge.PA);
                                double dist2 = GeoTool.Get().PointDistance(result.HullPointList[result.HullPointList.Count - 1], searchedge.PE);

                                // A near PA makes PE the next point. The second test is strictly
                                // smaller, so on equal distances the PA match is kept.
                                if (dist1 < dist)
                                {
                                    dist = dist1;
                                    foundEdge = searchedge;
                                    foundPoint = searchedge.PE;
                                }

                                if (dist2 < dist)
                                {
                                    dist = dist2;
                                    foundEdge = searchedge;
                                    foundPoint = searchedge.PA;
                                }
                            }
                        }

                        // Abbruchprüfung: keine Kante gefunden ODER wieder am Startpunkt
                        bool shouldBreak = false;

                        if (foundEdge == null)
                        {
                            shouldBreak = true;
                        }
                        else if (GeoTool.Get().PointDistance(result.HullPointList[0], foundPoint) < 0.001)
                        {
                            shouldBreak = true;
                        }

                        if (shouldBreak)
                        {
                            // Chains of only two points, a single edge, are dropped; longer ones
                            // become a closed polyline.
                            if (result.HullPointList.Count > 2)
                            {
                                this.HullList.Add(result);
                                result.CreatePolyline();
                            }
                            result = null;
                            break;
                        }

                        // Nächster Punkt gefunden → weiter ohne Rekursion
                        result.HullPointList.Add(foundPoint);
                        // Each inner step removes one edge, and each outer pass removes at least
                        // its start edge, so both loops end.
                        editedges.Remove(foundEdge);
                    }
                }

                // Sonderfall: Rest-Chain wurde noch nicht abgeschlossen
                if (result != null)
                {
                    if (result.HullPointList.Count > 2)
                    {
                        this.HullList.Add(result);
                        result.CreatePolyline();
                    }
                }


                // CompareTo puts the largest area first, so afterwards HullList[0] is the biggest
                // hull.
                this.HullList.Sort();
            }

            public List<GeoObjectPolyline> GetHullPolylines()
            {
                List<GeoObjectPolyline> result = new List<GeoObjectPolyline>();
                foreach (CalcHull ch in this.HullList)
                {
                    result.Add(ch.HullPolyline);
                }
                return result;
            }
        }

        
        
        
        public class ObjectChangeType
        {
            public bool IsChangeable;
            public bool IsRemoveable;
            public ObjectChangeType()
            {
            }
        }

        /// <summary>
        /// Mutable working point with coordinates, a name and back references to the edges that use
        /// it. Graph identity is by object reference; coordinate matching goes through FindPoint or
        /// IsEqual3D.
        /// </summary>
        public class CalcPoint
            : solsaBex.isl_interface_commonDataNamedPoint, solsaBex.InterfacePointBase
        {
            /// <summary>
            /// Scratch flag that CreateResultHorizon recomputes on each call.
            /// </summary>
            public bool AddPointToResult;
            public ObjectTypeDef PointType;
            public CalcPoint OppositePoint;
            public ObjectChangeType ChangeType = new ObjectChangeType();
            /// <summary>
            /// Kept in step by AddEdge and RemoveEdge; ReConnectEdgesToOtherPoint empties it.
            /// </summary>
            public List<CalcEdge> ConnectedEdges = new List<CalcEdge>();

            public string Name = string.Empty;
            public CalcPoint(solsaBex.isl_interface_commonDataNamedPoint np)
            {
                this.X = np.X;
                this.Y = np.Y;
                this.Z = np.Z;
                this.Name = np.IF_GetName();
            }
            /// <summary>
            /// Copies coordinates and name only; PointType, ConnectedEdges and flags start fresh,
            /// so the copy is detached from the graph.
            /// </summary>
            public CalcPoint(CalcPoint np)
            {
                // copy-Konstructor
                this.X = np.X;
                this.Y = np.Y;
                this.Z = np.Z;
                this.Name = np.Name;
            }

            /// <summary>
            /// Takes only coordinates; Name stays empty, so HasName is false for such points.
            /// </summary>
            public CalcPoint(solsaBex.InterfacePointBase np)
            {
                this.X = np.X;
                this.Y = np.Y;
                this.Z = np.Z;
            }

            /// <summary>
            /// Distance below which FindPoint and IsEqual3D treat two points as the same.
            /// </summary>
            public static double Tolerance = 0.0000001; // 1.0E-07;
            public static double REBTolerance = 0.003;
            public void SetCoord(CalcPoint other)
            {
                this.X = other.X;
                this.Y = other.Y;
                this.Z = other.Z;
            }
            public void SetCoord(double x, double y, double z)
            {
                this.X = x;
                this.Y = y;
                this.Z = z;
            }

            public bool IsEqual3D(InterfacePointBase other)
            {
                //Tiefe Version von .Equals
                if (GeoTool.Get().PointDistance3D(this, other) < Tolerance)
                {
                    return true;
                }
                return false;
            }
            public bool IsREBEqual3D(InterfacePointBase other)
            {
                //Tiefe Version von .Equals
                if (GeoTool.Get().PointDistance3D(this, other) < Tolerance)
                {
                    return true;
                }
                return false;
            }
            /// <summary>
            /// Decides which end keeps the edges in RemoveShortEdgeREB.
            /// </summary>
            public bool HasName()
            {
                if (this.Name.Length > 0)
                {
                    return true;
                }
                return false;
            }

            public bool Is3D => true;

            public double X { get; set; }
            public double Y { get; set; }
            public double Z { get; set; }


            /// <summary>
            /// Makes newpoint the endpoint of every edge now attached to this point, then empties
            /// this point's list. newpoint's own ConnectedEdges is not extended here, and this
            /// point stays in PointList with no edges.
            /// </summary>
            public void ReConnectEdgesToOtherPoint(CalcPoint newpoint)
            {
                foreach (CalcEdge a in ConnectedEdges)
                {
                    if (a.PA == this)
                    {
                        a.PA = newpoint;
                    }

                    if (a.PE == this)
                    {
                        a.PE = newpoint;
                    }
                }
                ConnectedEdges.Clear();
            }

            public string IF_GetName()
            {
                return this.Name;
            }

            public string IF_GetCode()
            {
                return string.Empty;
            }

            /// <summary>
            /// Rounds all three coordinates to three decimals, as RoundPointCoordREB does for a
            /// whole object.
            /// </summary>
            public void roundMe()
            {
                X = System.Math.Round(X, 3);
                Y = System.Math.Round(Y, 3);
                Z = System.Math.Round(Z, 3);
            }

        }

        /// <summary>
        /// Edge between two CalcPoints; PA and PE carry no fixed orientation, and AddEdge treats
        /// A–B and B–A as the same edge.
        /// </summary>
        public class CalcEdge
        {
            public CalcPoint PA;
            public CalcPoint PE;
            public ObjectTypeDef EdgeType;
            public HullTypeDef HullType;
            /// <summary>
            /// Hull group the edge came from; CreateHullObjectList chains only edges whose values
            /// compare equal.
            /// </summary>
            public TriangulationNeighbourTool.HullData HullConnection;

            /// <summary>
            /// Set by RemoveShortEdgeREB; RemoveInvalidEdges then deletes such edges from EdgeList.
            /// </summary>
            public bool InValid;
            public ObjectChangeType ChangeType = new ObjectChangeType();
            public CalcEdge()
            {
            }
            public bool IsEdgeConnectedTo(CalcPoint point)
            {
                bool result = false;
                if (point == this.PA || point == this.PE)
                {
                    result = true;
                }
                return result;
            }
        }


        /// <summary>
        /// Two edges that, together with a base edge, enclose a triangle, plus the corner they
        /// share.
        /// </summary>
        public class CalcEdgeCouple
        {
            public CalcEdge EdgeONE;
            public CalcEdge EdgeTWO;
            public CalcPoint CommonPoint;
            public CalcEdgeCouple()
            {
            }
        }

        /// <summary>
        /// Hull outline with its absolute area, which orders hulls largest first.
        /// </summary>
        public class CalcHull : System.IComparable<CalcHull>
        {
            public GeoObjectPolyline HullPolyline;
            public HullTypeDef HullType;
            public double HullArea;

            public List<CalcPoint> HullPointList = new List<CalcPoint>();

            public ObjectChangeType ChangeType = new ObjectChangeType();
            public CalcHull()
            {
            }


            /// <summary>
            /// Builds a 2D polyline, so Z is dropped, then closes it and stores the absolute area,
            /// so the winding direction does not matter.
            /// </summary>
            public void CreatePolyline()
            {
                this.HullPolyline = new GeoObjectPolyline();
                foreach (CalcPoint xp in this.HullPointList)
                {
                    GeoPoint gp = this.HullPolyline.AddPoint(xp.X, xp.Y);
                }
                bool close = this.HullPolyline.Close();
                this.HullArea = System.Math.Abs(this.HullPolyline.CalculateArea());
            }

            /// <summary>
            /// Same points, but unclosed and without updating HullArea, so CompareTo still sees the
            /// earlier area or zero.
            /// </summary>
            public void CreatePolylineUnclosed()
            {
                this.HullPolyline = new GeoObjectPolyline();
                foreach (CalcPoint xp in this.HullPointList)
                {
                    GeoPoint gp = this.HullPolyline.AddPoint(xp.X, xp.Y);
                }
            }

            /// <summary>
            /// Reversed comparison: a larger area returns -1, so List.Sort orders hulls by
            /// descending area.
            /// </summary>
            public int CompareTo(CalcHull other)
            {
                double a = System.Math.Abs(this.HullArea);
                double b = System.Math.Abs(other.HullArea);
                if (a < b)
                {
                    return 1;
                }
                else if (a > b)
                {
                    return -1;
                }
                return 0;
            }
        }


        public TriangulationContainer NewTriangles = new TriangulationContainer();
        /// <summary>
        /// Set by Perform; calcObjOne holds hull data of the higher surface and calcObjTwo of the
        /// lower, which need not be ptcONE and ptcTWO.
        /// </summary>
        public CalculationObject calcObjOne;
        public CalculationObject calcObjTwo;
        public TriangulationToolConnectObjectsNEWSOLUTION()
        {
        }

        /// <summary>
        /// Copies every triangle of both containers into tcRESULT's standard solid group with a
        /// 1e-9 tolerance, after orienting ptcONE's normals upward and ptcTWO's downward. Returns
        /// true whatever the per-triangle results.
        /// </summary>
        public bool Perform(TriangulationContainer ptcONE, TriangulationContainer ptcTWO, TriangulationContainer tcRESULT)
        {
            TriangulationContainer tcUpsideGeoObjectPolylines = null;
            TriangulationContainer tcDownsideGeoObjectPolylines = null;
            this.NewTriangles = tcRESULT;
            //obere und untere Fläche erkennen
            if (ptcONE.GetUsedTriangleAverageZ() > ptcTWO.GetUsedTriangleAverageZ())
            {
                // The container with the higher average Z over its used triangles counts as upper;
                // on equal averages ptcTWO is taken as upper.
                tcUpsideGeoObjectPolylines = ptcONE;
                tcDownsideGeoObjectPolylines = ptcTWO;
            }
            else
            {
                tcUpsideGeoObjectPolylines = ptcTWO;
                tcDownsideGeoObjectPolylines = ptcONE;
            }

            // These objects get hull data only, no points or edges.
            this.calcObjOne = new CalculationObject();
            this.calcObjOne.InternalObject.CalculateHulls(tcUpsideGeoObjectPolylines, this.calcObjOne.HullDefData);
            this.calcObjTwo = new CalculationObject();
            this.calcObjTwo.InternalObject.CalculateHulls(tcDownsideGeoObjectPolylines, this.calcObjTwo.HullDefData);
            // Normal orientation follows the parameter order, not the Z comparison above.
            ptcONE.SetNormalVectorUpside();
            foreach (Triangle tp in ptcONE.GetCompleteTriangleList())
            {
                bool success = tcRESULT.AddTriangle(tcRESULT.GetStandardSolidgroup(), tp.Vertex1, tp.Vertex2, tp.Vertex3, 0.000000001);
            }
            ptcTWO.SetNormalVectorDownside();
            foreach (Triangle tp in ptcTWO.GetCompleteTriangleList())
            {
                bool success = tcRESULT.AddTriangle(tcRESULT.GetStandardSolidgroup(), tp.Vertex1, tp.Vertex2, tp.Vertex3, 0.000000001);
            }

            return true;
        }

        /// <summary>
        /// Outputs of StartForCorrectionREB; resultHorizonTWO is set only by the two-horizon
        /// overload.
        /// </summary>
        public solsaBex.isl_interface_dgmHorizon resultHorizonONE;
        public solsaBex.isl_interface_dgmHorizon resultHorizonTWO;

        /// <summary>
        /// Cleans one horizon. It merges edges shorter than 0.001, moves the ends of very short
        /// edges onto distinct 0.001 grid nodes and rounds every coordinate. It then merges below
        /// 0.003 until a pass removes nothing, rounds again and repeats the merge loop. Rounding
        /// can bring points closer, so the second loop catches edges the first did not reach. Any
        /// exception leaves resultHorizonONE null instead of being thrown.
        /// </summary>
        public void StartForCorrectionREB(solsaBex.isl_interface_dgmHorizon cutDgmONE)
        {
            try
            {
                CalculationObject calcobjONE = new CalculationObject(cutDgmONE);
                RemoveShortEdgesREB(calcobjONE, 0.001);
                RoundPointsOfShortEdges(calcobjONE);
                RoundPointCoordREB(calcobjONE);
                bool hasedgesremoved;

                // Each pass that returns true removes at least one edge, so the loop ends.
                do
                {
                    hasedgesremoved = RemoveShortEdgesREB(calcobjONE, 0.003);
                } while (hasedgesremoved);

                RoundPointCoordREB(calcobjONE);
                do
                {
                    hasedgesremoved = RemoveShortEdgesREB(calcobjONE, 0.003);
                } while (hasedgesremoved);
                calcobjONE.CreateHullObjectList();
                // Constraint edges are re-added in this overload; the reference height and
                // calculation type come from the input horizon.
                resultHorizonONE = calcobjONE.CreateResultHorizon("ONE" + "ERG", cutDgmONE.IF_GetPropertyReferenceHorizonHeight(), true);
                resultHorizonONE.IF_SetPropertyHorizonCalculationType(cutDgmONE.IF_GetPropertyHorizonCalculationType());
            }
            catch
            {
                resultHorizonONE = null;
            }
        }

        /// <summary>
        /// Runs the same cleanup on two horizons, after first placing each one's hull points on the
        /// other's hull so both outlines share vertices. Both go through every step in turn, their
        /// results are built without constraint edges, and exceptions are rethrown.
        /// </summary>
        public void StartForCorrectionREB(solsaBex.isl_interface_dgmHorizon cutDgmONE, solsaBex.isl_interface_dgmHorizon cutDgmTWO)
        {
            try
            {
                // Calculation and hull data must exist on both horizons before the
                // CalculationObject constructors read them.
                cutDgmONE.IF_SetCalculationData();
                cutDgmONE.IF_PerformCalculateHullData();
                cutDgmTWO.IF_SetCalculationData();
                cutDgmTWO.IF_PerformCalculateHullData();
                CalculationObject calcobjONE = new CalculationObject(cutDgmONE);
                CalculationObject calcobjTWO = new CalculationObject(cutDgmTWO);
                ConnectHullPoints(calcobjONE, calcobjTWO);
            // The second call walks calcobjTWO's points, including those the first call just
            // inserted.
            ConnectHullPoints(calcobjTWO, calcobjONE);
                bool hasChanged = RemoveShortEdgesREB(calcobjONE, 0.001);
                hasChanged = RemoveShortEdgesREB(calcobjTWO, 0.001);
                RoundPointsOfShortEdges(calcobjONE);
                RoundPointsOfShortEdges(calcobjTWO);
                RoundPointCoordREB(calcobjONE);
                RoundPointCoordREB(calcobjTWO);

                bool hasedgesremoved;

                do
                {
                    hasedgesremoved = RemoveShortEdgesREB(calcobjONE, 0.003);
                } while (hasedgesremoved);

                do
                {
                    hasedgesremoved = RemoveShortEdgesREB(calcobjTWO, 0.003);
                } while (hasedgesremoved);

                RoundPointCoordREB(calcobjONE);
                RoundPointCoordREB(calcobjTWO);

                do
                {
                    hasedgesremoved = RemoveShortEdgesREB(calcobjONE, 0.003);
                } while (hasedgesremoved);
                do
                {
                    hasedgesremoved = RemoveShortEdgesREB(calcobjTWO, 0.003);
                } while (hasedgesremoved);


                // Hull chains are built only after all merging and rounding, so the polylines use
                // the final coordinates.
                calcobjONE.CreateHullObjectList();
                calcobjTWO.CreateHullObjectList();
                resultHorizonONE = calcobjONE.CreateResultHorizon("ONE" +  "ERG", cutDgmONE.IF_GetPropertyReferenceHorizonHeight(), false);
                resultHorizonONE.IF_SetPropertyHorizonCalculationType(cutDgmONE.IF_GetPropertyHorizonCalculationType());
                resultHorizonTWO = calcobjTWO.CreateResultHorizon("TWO" + "ERG", cutDgmTWO.IF_GetPropertyReferenceHorizonHeight(), false);
                resultHorizonTWO.IF_SetPropertyHorizonCalculationType(cutDgmTWO.IF_GetPropertyHorizonCalculationType());
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Offers every hull-type point of objFROM to objTO, which either aligns a coincident point
        /// or splits its nearest hull edge. Only objTO's PointList grows, so iterating objFROM is
        /// undisturbed as long as the two objects differ.
        /// </summary>
        public static void ConnectHullPoints(CalculationObject objFROM, CalculationObject objTO)
        {
            foreach (CalcPoint aofm in objFROM.PointList)
            {
                if (aofm.PointType == ObjectTypeDef.HullObject)
                {
                    objTO.InsertPointFromOpposite(aofm);
                }
            }
        }


        /// <summary>
        /// Math.Round with its default midpoint rule rounds halves to even.
        /// </summary>
        public static void RoundPointCoordREB(CalculationObject calcOBJ)
        {
            foreach (CalcPoint a in calcOBJ.PointList)
            {
                a.X = System.Math.Round(a.X, 3);
                a.Y = System.Math.Round(a.Y, 3);
                a.Z = System.Math.Round(a.Z, 3);
            }
        }
        /// <summary>
        /// Looks for edges shorter than 0.0012 whose ends differ in height by more than ToleranceZ.
        /// It first clears the shared error list, adds a warning at PA for each such edge and
        /// returns false if any were found. Building the CalculationObject runs the constructor's
        /// preparation calls on the horizon itself.
        /// </summary>
        public static bool CheckHasShortEdges(solsaBex.isl_interface_dgmHorizon TestHorizon, double ToleranceZ)
        {
            bool result = true;
            GARVOTOR_errorList garvotor_ERROR = GARVOTOR_errorList._Instance;
            garvotor_ERROR.clearErrors();
            CalculationObject calcOBJ = new CalculationObject(TestHorizon);
            foreach (CalcEdge edge in calcOBJ.EdgeList)
            {
                if (GeoTool.Get().PointDistance(edge.PA, edge.PE) < 0.0012)
                {
                    //erlaubter Differenz beim Edgelöschen -> Erlaubter Kreis um einen Punkt
                    if (System.Math.Abs(edge.PA.Z - edge.PE.Z) > ToleranceZ)
                    {
                        //höhere Differenz -> Zu große Vertikaldifferenz
                        garvotor_ERROR.addError2D("Error bei kurzer Edge", new GeoPoint(edge.PA.X, edge.PA.Y), ISL_ErrorTyp.Warnung);
                        result = false;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Handles edges shorter than 0.0015 whose rounded ends would lie under 0.0011 apart, on
        /// the same 0.001 grid node or on axis neighbours. It rounds PE and puts PA one grid step
        /// away in the sector of the edge's direction. The ends end up on distinct nodes exactly
        /// 0.001 or about 0.00141 apart; PA's Z is left as is.
        /// </summary>
        public static void RoundPointsOfShortEdges(CalculationObject calcOBJ)
        {
            CalcPoint newPA;
            CalcPoint newPE;
            double direction = 0.0;
            foreach (CalcEdge edge in calcOBJ.EdgeList)
            {
                // The length test uses PointDistance, while the merge step uses PointDistance3D.
                if (GeoTool.Get().PointDistance(edge.PA, edge.PE) < 0.0015)
                {
                    //kurze Edge
                    newPA = new CalcPoint(edge.PA);
                    newPE = new CalcPoint(edge.PE);
                    newPA.roundMe();
                    newPE.roundMe();
                    if (GeoTool.Get().PointDistance(newPA, newPE) < 0.0011)
                    {
                        //no round - Bearbeitung erforderlich

                        direction = GeoTool.Get().PointDirection(edge.PE, edge.PA);
                        // PE is rounded first so PA is placed relative to the rounded position.
                        edge.PE.X = System.Math.Round(edge.PE.X, 3);
                        edge.PE.Y = System.Math.Round(edge.PE.Y, 3);
                        edge.PE.Z = System.Math.Round(edge.PE.Z, 3);

                        if ((direction > (System.Math.PI * 15 / 8)) || (direction <= (System.Math.PI / 8)))
                        {
                            edge.PA.X = System.Math.Round((edge.PE.X + 0.001), 3);
                            edge.PA.Y = edge.PE.Y;
                        }
                        else if ((direction > (System.Math.PI / 8)) && (direction <= (System.Math.PI * 3 / 8)))
                        {
                            edge.PA.X = System.Math.Round((edge.PE.X + 0.001), 3);
                            edge.PA.Y = System.Math.Round((edge.PE.Y + 0.001), 3);
                        }
                        else if ((direction > (System.Math.PI * 3 / 8)) && (direction <= (System.Math.PI * 5 / 8)))
                        {
                            edge.PA.X = edge.PE.X;
                            edge.PA.Y = System.Math.Round((edge.PE.Y + 0.001), 3);
                        }
                        else if ((direction > (System.Math.PI * 5 / 8)) && (direction <= (System.Math.PI * 7 / 8)))
                        {
                            edge.PA.X = System.Math.Round((edge.PE.X - 0.001), 3);
                            edge.PA.Y = System.Math.Round((edge.PE.Y + 0.001), 3);
                        }
                        else if ((direction > (System.Math.PI * 7 / 8)) && (direction <= (System.Math.PI * 9 / 8)))
                        {
                            edge.PA.X = System.Math.Round((edge.PE.X - 0.001), 3);
                            edge.PA.Y = edge.PE.Y;
                        }
                        else if ((direction > (System.Math.PI * 9 / 8)) && (direction <= (System.Math.PI * 11 / 8)))
                        {
                            edge.PA.X = System.Math.Round((edge.PE.X - 0.001), 3);
                            edge.PA.Y = System.Math.Round((edge.PE.Y - 0.001), 3);
                        }
                        else if ((direction > (System.Math.PI * 11 / 8)) && (direction <= (System.Math.PI * 13 / 8)))
                        {
                            edge.PA.X = edge.PE.X;
                            edge.PA.Y = System.Math.Round((edge.PE.Y - 0.001), 3);
                        }
                        else if ((direction > (System.Math.PI * 13 / 8)) && (direction <= (System.Math.PI * 15 / 8)))
                        {
                            edge.PA.X = System.Math.Round((edge.PE.X + 0.001), 3);
                            edge.PA.Y = System.Math.Round((edge.PE.Y - 0.001), 3);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Merges every edge whose 3D length is below maxEdgeLength and returns true if at least
        /// one was merged. RemoveShortEdgeREB changes only points and flags, not EdgeList, so the
        /// foreach stays valid; edges reconnected earlier in the same pass are measured with their
        /// new ends.
        /// </summary>
        public static bool RemoveShortEdgesREB(CalculationObject calcOBJ, double maxEdgeLength = 0.003)
        {
            bool result = false;
            foreach (CalcEdge ce in calcOBJ.EdgeList)
            {
                if (GeoTool.Get().PointDistance3D(ce.PA, ce.PE) < maxEdgeLength)
                {
                    //Löschen
                    RemoveShortEdgeREB(calcOBJ, ce);
                    result = true;
                }
            }
            // Deletes the merged edges, flagged InValid, once the loop has finished.
            calcOBJ.RemoveInvalidEdges();
            return result;
        }
        /// <summary>
        /// Collapses an edge by moving all edges of one end onto the other. The point held in
        /// SurvivingPoint hands its edges to DeletePoint, which stays in the graph. A named end is
        /// kept over an unnamed one, otherwise a hull end over a non-hull one. If both ends are
        /// hull, PA is kept; if neither, PE. The removed edge moves too, so both its ends land on
        /// one point.
        /// </summary>
        public static void RemoveShortEdgeREB(CalculationObject calcOBJ, CalcEdge removeedge)
        {
            removeedge.InValid = true;
            List<CalcEdgeCouple> couples = CalculationObject.GetEdgeCouples(removeedge);
            CalcPoint SurvivingPoint = null;
            CalcPoint DeletePoint = null;
            // Example: PA unnamed and internal, PE unnamed and hull reaches the PE-hull branch, so
            // PA's edges move to PE.
            if (removeedge.PA.HasName() && !removeedge.PE.HasName())
            {
                SurvivingPoint = removeedge.PE;
                DeletePoint = removeedge.PA;
            }
            else if (removeedge.PE.HasName() && !removeedge.PA.HasName())
            {
                SurvivingPoint = removeedge.PA;
                DeletePoint = removeedge.PE;
            }
            else if (removeedge.PA.PointType == ObjectTypeDef.HullObject && removeedge.PE.PointType == ObjectTypeDef.HullObject)
            {
                SurvivingPoint = removeedge.PE;
                DeletePoint = removeedge.PA;
            }
            else if (removeedge.PA.PointType == ObjectTypeDef.HullObject)
            {
                SurvivingPoint = removeedge.PE;
                DeletePoint = removeedge.PA;
            }
            else if (removeedge.PE.PointType == ObjectTypeDef.HullObject)
            {
                SurvivingPoint = removeedge.PA;
                DeletePoint = removeedge.PE;
            }
            else
            {
                SurvivingPoint = removeedge.PA;
                DeletePoint = removeedge.PE;
            }

            SurvivingPoint.ReConnectEdgesToOtherPoint(DeletePoint);
        }


        /// <summary>
        /// Clears the temporary graphics list, draws each hull twice, 5.0 wide in cyan and then 2.0
        /// wide in forest green, redraws, and blocks on a message box showing the hull count.
        /// </summary>
        public static void DisplayHulls(CalculationObject calcobj)
        {
            StandardDataSourceModule.TGL.Clear();
            StandardDataSourceModule.TGL.AddBorderFillModes(true, false);
            foreach (CalcHull hulls in calcobj.HullList)
            {
                StandardDataSourceModule.TGL.AddColorDef(Color.Cyan);
                StandardDataSourceModule.TGL.AddPolyline2D(hulls.HullPolyline, 5.0);
                StandardDataSourceModule.TGL.AddColorDef(Color.ForestGreen);
                StandardDataSourceModule.TGL.AddPolyline2D(hulls.HullPolyline, 2.0);
            }
            StandardDataSourceModule.RedrawTemp();
            DialogResult ress = MessageBox.Show("Anzahl Hulls: " + calcobj.HullList.Count.ToString());
        }

        /// <summary>
        /// Draws internal edges thin green, hull edges wider cyan, internal points blue and all
        /// other points light green; constraint edges are not drawn. The temporary list is cleared
        /// first, so only this object is shown.
        /// </summary>
        public static void DisplayEdges(CalculationObject calcobj)
        {
            StandardDataSourceModule.TGL.Clear();
            //Darstellung
            foreach (CalcEdge e in calcobj.EdgeList)
            {
                if (e.EdgeType == ObjectTypeDef.InternalObject)
                {
                    StandardDataSourceModule.TGL.AddColorDef(Color.ForestGreen);
                    StandardDataSourceModule.TGL.AddLine2D(e.PA, e.PE, 1);
                }
            }
            foreach (CalcEdge e in calcobj.EdgeList)
            {
                if (e.EdgeType == ObjectTypeDef.HullObject)
                {
                    StandardDataSourceModule.TGL.AddColorDef(Color.Cyan);
                    StandardDataSourceModule.TGL.AddLine2D(e.PA, e.PE, 3);
                }
            }
            foreach (CalcPoint cp in calcobj.PointList)
            {
                if (cp.PointType == ObjectTypeDef.InternalObject)
                {
                    StandardDataSourceModule.TGL.AddColorDef(Color.Blue);
                    StandardDataSourceModule.TGL.AddPoint2D(cp, 10.0, 5.0);
                }
                else
                {
                    StandardDataSourceModule.TGL.AddColorDef(Color.LightGreen);
                    StandardDataSourceModule.TGL.AddPoint2D(cp, 5.0, 5.0);
                }
            }
            StandardDataSourceModule.RedrawTemp();
        }
        public void DisplayHorizonData(CalculationObject objONE, CalculationObject objTWO, string message)
        {

        }
    }

}
