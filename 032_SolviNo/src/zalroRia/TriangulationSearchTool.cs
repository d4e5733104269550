/*
 * Finds the triangles of a triangulation that a line segment, a closed polygon or a triangle
 * touches, by walking from a start entity through neighbouring triangles, shared vertices and
 * collinear edges. SelectTrianglesOnLine drives the walk: CheckStartTriangleLoaded locates the
 * start through CutAtPointTool, then SelectionFindNextEntity repeatedly picks the next triangle or
 * vertex and records each step in SelectedEntityDict, rerouting along the hull with
 * PerformCutAtHulls when the line leaves the mesh. Polygon searches queue vertices with
 * SearchModeVertexOnTriangleAddVertex, and SearchModeVertexOnTrianglePerform walks each side as a
 * line to collect hull triangles. It then flood-fills the interior using each triangle's
 * AdditionalFlag as the visited marker. CutLineEdge, StartEntity, the result dictionaries and
 * those flags are shared state, so each search overwrites the previous one.
 */
using GeometrieManager;
using System.Collections.Generic;
using System.Linq;
using A;
using valtenia.VectorGeometry;
using drareTra;
using solsaBex;
using valtenia.ComputationalGeometry;
using static zalroRia.TriangulationNeighbourTool;
using static zalroRia.TriangulationSearchTool;
using static valtenia.VectorGeometry.Global;
using lorlaZa;
using fenreNo;
using fennoNor.mitaZo;
using System;
using Color = System.Drawing.Color;

namespace zalroRia
{
    /// <summary>
    /// One instance holds the state of one search at a time; every public search resets or
    /// overwrites CutLineEdge, StartEntity and the result dictionaries, so results must be read
    /// before the next search starts.
    /// </summary>
    public class TriangulationSearchTool : TriangulationCalculationContextEmbeddedTool
    {
        /// <summary>
        /// When true, the walk reports each start, cut point, edge and vertex through the virtual
        /// CallSet... hooks; when false those hooks are skipped entirely.
        /// </summary>
        bool FlagIsOverloaded = false;

        /// <summary>
        /// Set when the walk crosses an edge that carries an OriginalUserEdge; it is reset only at
        /// the start of the five-parameter GetTrianglesByLine, so the other entry points leave the
        /// previous value in place.
        /// </summary>
        public bool HasUserEdgeCut = false;
        /// <summary>
        /// Set when the walk crosses a border edge, exits through a hull edge, or is rerouted along
        /// the hull; reset under the same rule as HasUserEdgeCut.
        /// </summary>
        public bool HasBorderEdgeCut = false;

        TriangulationCalculationContext CalculationContext = null;
        
        /// <summary>
        /// Cached entity where the current line starts; it is reused as long as it is not null and
        /// ReloadStartEntity is false, and SetLineStartPoint or SetLineAndStartTriangle replace it.
        /// </summary>
        SelectedEntityBase StartEntity = null;

        /// <summary>
        /// Forces CheckStartTriangleLoaded to discard the cached start; it is set when the start
        /// was found by entering from the hull or by a vertex step, because then the cached entity
        /// does not sit on the start point itself.
        /// </summary>
        public bool ReloadStartEntity = false;

        /// <summary>
        /// Current cut segment; its end point coordinates are overwritten per search, and every
        /// edge test, end test and meet point calculation below reads it.
        /// </summary>
        public Edge CutLineEdge = new Edge();
        /// <summary>
        /// Entities of the current walk, keyed and valued by the same wrapper; the shown entity
        /// classes keep default reference equality, so two wrappers of one mesh triangle count as
        /// different keys.
        /// </summary>
        public Dictionary<SelectedEntityBase, SelectedEntityBase> SelectedEntityDict = new Dictionary<SelectedEntityBase, SelectedEntityBase>();

        /// <summary>
        /// Becomes true only when a triangle containing the end point is reached, which lets
        /// SelectTrianglesOnLine tell a finished walk from a dead end.
        /// </summary>
        public bool SearchCompleteFinished = false;

        /// <summary>
        /// Marks that the last step left the mesh through a hull edge; LastCutpointOnHull then
        /// holds that crossing, and SelectTrianglesOnLine resumes the walk from it.
        /// </summary>
        public bool HasLastCutpointOnHull = false;
        public GeoPoint LastCutpointOnHull = new GeoPoint();

        /// <summary>
        /// Triangles cut by the polygon sides or lying against a side; filled by
        /// SearchModeVertexOnTrianglePerform and cleared at its start.
        /// </summary>
        private Dictionary<SelectedTriangle, SelectedTriangle> SearchModeVertexOnTriangleHullTriangles = new Dictionary<SelectedTriangle, SelectedTriangle>();
        /// <summary>
        /// Triangles found by the interior flood fill; GetTrianglesByLine also uses it for the
        /// neighbourhood triangles it adds.
        /// </summary>
        private Dictionary<SelectedTriangle, SelectedTriangle> SearchModeVertexOnTriangleInsideTriangles = new Dictionary<SelectedTriangle, SelectedTriangle>();
        
        /// <summary>
        /// One queued polygon vertex together with an optional triangle known to contain it, which
        /// saves the point lookup for the segment starting there.
        /// </summary>
        private class SearchModeVertexOnTriangleEntry
        {
            public InterfacePointBase Vertex;
            public NeighbourTriangle TriangleOnVertex;
        }
        /// <summary>
        /// Polygon vertices in traversal order; consecutive pairs form the segments that are
        /// walked, so the order decides which side counts as inside.
        /// </summary>
        private List<SearchModeVertexOnTriangleEntry> SearchModeVertexOnTriangleEntryList = new List<SearchModeVertexOnTriangleEntry>();

        /// <summary>
        /// Shared edge-relation calculator; each SetCutEdges and PerformFunctionEdgeRelations pair
        /// replaces its results, so its queries only describe the edge passed last.
        /// </summary>
        private GeoToolFunctionCutEdgeOnEdge EdgeCutTool = new GeoToolFunctionCutEdgeOnEdge();
        public TriangulationSearchTool(TriangulationCalculationContext con)
        {
            CalculationContext = con;
        }

        /// <summary>
        /// The three IF_ callbacks do nothing, as this tool keeps only per-search state and no
        /// per-triangle data that would need updating.
        /// </summary>
        public override void IF_AddTriangle(Triangle tri)
        {
        }

        public override void IF_ChangeTriangle(Triangle tri)
        {
        }

        public override void IF_RemoveTriangle(Triangle tri)
        {
        }

        /// <summary>
        /// Turns on the hook calls, for callers such as visualising subclasses that override the
        /// CallSet... methods.
        /// </summary>
        public void SetOverloadModeON()
        {
            FlagIsOverloaded = true;
        }

        public void SetOverloadModeOFF()
        {
            FlagIsOverloaded = false;
        }

        public bool CallCheckIsOverloaded()
        {
            return FlagIsOverloaded;
        }

        /// <summary>
        /// Convenience overload that never loads unused triangles and uses the default depth for
        /// additional triangles.
        /// </summary>
        public List<NeighbourTriangle> GetTrianglesByLine(InterfacePointBase linepa, InterfacePointBase linepe, bool loadAdditionalTriangles = false)
        {
            return GetTrianglesByLine(linepa, linepe, loadAdditionalTriangles, false);
        }

        /// <summary>
        /// Walks the segment from linepa to linepe and returns the triangles it crosses, optionally
        /// adding triangles found by a bounded flood fill around every crossed triangle and both
        /// sides of every crossed edge.
        /// </summary>
        public List<NeighbourTriangle> GetTrianglesByLine(InterfacePointBase linepa, InterfacePointBase linepe, bool loadAdditionalTriangles, bool loadUnusedTriangles, int loadAdditionalTrianglesDepth = 0)
        {
            List<NeighbourTriangle> triangles = new List<NeighbourTriangle>();

            // Only this overload clears the cut flags, so they describe this call alone.
            HasUserEdgeCut = false;
            HasBorderEdgeCut = false;

            // Setting the start point also clears StartEntity, so the start is always located
            // again for a new line.
            SetLineStartPoint(linepa);
            SetLineEndPoint(linepe);

            SelectedEntityDict.Clear();
            // Fills SelectedEntityDict with the triangles, vertices and edges met along the line;
            // only triangle entries become results here.
            if (SelectTrianglesOnLine(loadUnusedTriangles)) 
            {
                //calculate the triangles to be calculated
                foreach (SelectedEntityBase obj in SelectedEntityDict.Values.ToList())
                {
                    if (obj is SelectedTriangle)
                    {
                        triangles.Add(((SelectedTriangle)obj).Triangle);
                    }
                }
            }

            if (loadAdditionalTriangles)
            {
                // Only the inside dictionary is reused for the extra triangles; the hull
                // dictionary from an earlier polygon search is left alone.
                SearchModeVertexOnTriangleInsideTriangles.Clear();
                
                // Each flood stops after more than depth pops; with the default 12 the thirteenth
                // pop ends it, so at most 13 triangles are added per start.
                int depth = 12;
                if (loadAdditionalTrianglesDepth > 0)
                {
                    depth = loadAdditionalTrianglesDepth;
                }

                foreach (SelectedEntityBase obj in SelectedEntityDict.Values.ToList())
                {
                    if (obj is SelectedTriangle)
                    {
                        // The visited flags are cleared before each flood, so neighbourhoods of
                        // adjacent triangles overlap and the same mesh triangle can be collected
                        // more than once; the merge below removes those repeats.
                        CalculationContext.NeighbourTool.ResetAdditionalTriangleFlag(false);
                        SearchModeVertexOnTriangleAddInsideTrianglesIterative(((SelectedTriangle)obj).Triangle, depth);
                    }
                    else if (obj is SelectedEdge)
                    {
                        SelectedEdge ed = (SelectedEdge)obj;
                        // An edge entry means the line ran along that mesh edge, so the triangles
                        // on both sides are used as flood starts.
                        if (ed.Edge.NeighbourONE != null)
                        {
                            // The flags are reset before each edge neighbour, as before each
                            // triangle entry.
                            CalculationContext.NeighbourTool.ResetAdditionalTriangleFlag(false);
                            SearchModeVertexOnTriangleAddInsideTrianglesIterative(ed.Edge.NeighbourONE, depth);

                        }
                        if (ed.Edge.NeighbourTWO != null)
                        {
                            CalculationContext.NeighbourTool.ResetAdditionalTriangleFlag(false);
                            SearchModeVertexOnTriangleAddInsideTrianglesIterative(ed.Edge.NeighbourTWO, depth);
                        }
                    }
                }

                // Merges the flood results into the line results, skipping triangles already
                // listed; List.Contains makes this quadratic in the result size.
                foreach (SelectedTriangle tri in SearchModeVertexOnTriangleInsideTriangles.Values.ToList())
                {
                    if (!triangles.Contains(tri.Triangle))
                    {
                        triangles.Add(tri.Triangle);
                    }
                }
            }

            return triangles;
        }

        /// <summary>
        /// Walks whatever line and start entity are currently set, without changing them and
        /// without clearing the cut flags.
        /// </summary>
        public List<NeighbourTriangle> GetTrianglesByLine()
        {
            List<NeighbourTriangle> triangles = new List<NeighbourTriangle>();
            if(SelectTrianglesOnLine())
            {
                //calculate the triangles to be calculated
                foreach (SelectedEntityBase obj in SelectedEntityDict.Values.ToList()) 
                {
                    if(obj is SelectedTriangle)
                    {
                        SelectedTriangle tri = (SelectedTriangle) obj;
                        // Different wrappers can hold the same mesh triangle, so the list is
                        // checked by triangle to avoid repeats.
                        if(!triangles.Contains(tri.Triangle))
                        {
                            triangles.Add(tri.Triangle);
                        }
                    }
                }
            }
            return triangles;
        }

        /// <summary>
        /// Treats the triangle as a closed three-point polygon and returns both hull and interior
        /// triangles through the polygon search.
        /// </summary>
        public List<NeighbourTriangle> GetTrianglesByTriangle(Triangle searchtriangle)
        {
            //based on the selection method for polygons
            GeoObjectPolyline searchpolygon = new GeoObjectPolyline();
            searchpolygon.AddPoint(searchtriangle.Vertex1);
            searchpolygon.AddPoint(searchtriangle.Vertex2);
            searchpolygon.AddPoint(searchtriangle.Vertex3);
            searchpolygon.Close();

            return GetTrianglesByPolygon(searchpolygon);
        }

        /// <summary>
        /// Finds triangles covered by a triangle given by three vertices, with a known containing
        /// triangle for each vertex so the start of each side needs no point lookup.
        /// </summary>
        public List<NeighbourTriangle> GetTrianglesByTriangleVertices(InterfacePointBase vertex1, NeighbourTriangle starttriangle1, InterfacePointBase vertex2, NeighbourTriangle starttriangle2, InterfacePointBase vertex3, NeighbourTriangle starttriangle3)
        {
            List<NeighbourTriangle> triangles = new List<NeighbourTriangle>();
            SearchModeVertexOnTriangleInit();

            // The vertex order is chosen from the side test so that the traversal matches the
            // left-side checks in SearchModeVertexOnTrianglePerform; when vertex3 is not on the
            // left of vertex1 to vertex2, vertices 2 and 3 are swapped.
            if (GeoTool.Get().GetPointSide(vertex1, vertex2, vertex3) == GeoTool.SideDef.SideLeft)
            {
                SearchModeVertexOnTriangleAddVertex(vertex1, starttriangle1);
                SearchModeVertexOnTriangleAddVertex(vertex2, starttriangle2);
                SearchModeVertexOnTriangleAddVertex(vertex3, starttriangle3);
            }
            else
            {
                SearchModeVertexOnTriangleAddVertex(vertex1, starttriangle1);
                SearchModeVertexOnTriangleAddVertex(vertex3, starttriangle3);
                SearchModeVertexOnTriangleAddVertex(vertex2, starttriangle2);
            }
            // Repeats the first vertex so that the closing side from the last vertex back to the
            // first is walked as well.
            SearchModeVertexOnTriangleAddVertex(vertex1, starttriangle1);
            SearchModeVertexOnTrianglePerform();
            // Hull triangles come first, then the interior ones, without a check across the two
            // dictionaries.
            foreach(SelectedTriangle tri in this.SearchModeVertexOnTriangleHullTriangles.Values.ToList())
            {
                triangles.Add(tri.Triangle);
            }
            foreach (SelectedTriangle tri in this.SearchModeVertexOnTriangleInsideTriangles.Values.ToList())
            {
                triangles.Add(tri.Triangle);
            }
            return triangles;
        }

        /// <summary>
        /// Returns triangles touched by the polygon; trianglesonhull and trianglesinside pick which
        /// groups go into the result, and displaydata also draws them and shows a timing and count
        /// message.
        /// </summary>
        public List<NeighbourTriangle> GetTrianglesByPolygon(GeoObjectPolyline searchpolygon, bool trianglesonhull = true, bool trianglesinside = true , bool displaydata = false)
        {
            // Keyed by mesh triangle so that a triangle held by several wrappers appears only once
            // in the result.
            Dictionary<NeighbourTriangle, NeighbourTriangle> resultValues = new Dictionary<NeighbourTriangle, NeighbourTriangle>();

            // The polygon is turned to positive direction before its points are queued, because
            // the inside test during the walk only takes triangles on the left of each side.
            bool resok = searchpolygon.SetToPositiveDirection();

            this.SearchModeVertexOnTriangleInit();
            foreach (GeoPoint gp in searchpolygon.PL) 
            {
                // No start triangles are known here, so the start of each side is located by
                // CutAtPointTool.
                this.SearchModeVertexOnTriangleAddVertex(gp, null);
            }
            TimerTool TIMER = null;

            if (displaydata)
            {
                TIMER = new TimerTool();
                TIMER.StartWatch();
            }

            this.SearchModeVertexOnTrianglePerform();
            
            if (displaydata)
            {
                TIMER.StopWatch();

                if(graphicDataSourceModule.CurrentGraphicDataSourceModule != null)
                {
                    // Counts wrappers in both dictionaries, so a triangle held by several wrappers
                    // is counted each time.
                    int cutcount = this.SearchModeVertexOnTriangleHullTriangles.Count + this.SearchModeVertexOnTriangleInsideTriangles.Count;

                    // Draws into the current module's temporary display list, which is cleared
                    // first; hull triangles are filled by their hull relation and interior
                    // triangles share one fill.
                    localDisplayList DL = graphicDataSourceModule.CurrentGraphicDataSourceModule.TGL;
                    DL.Clear();
                    DL.AddAdaptiveModesOff();
                    DL.AddBorderFillModes(true, true);
                    DL.AddLineWidth(0.001);

                    foreach (SelectedTriangle tri in this.SearchModeVertexOnTriangleHullTriangles.Values.ToList())
                    {
                        if (tri.TriangleHullRelation == SelectedTriangle.TriangleHullRelationDef.InsideWithEdgeOnHull)
                        {
                            DL.AddColorDef(Color.Yellow,Color.LightCyan);
                        }
                        else if (tri.TriangleHullRelation == SelectedTriangle.TriangleHullRelationDef.SlicedByHull)
                        {
                            DL.AddColorDef(Color.Yellow,Color.MediumSeaGreen);
                        }
                        else
                        {
                            DL.AddColorDef(Color.Yellow, Color.DarkMagenta);
                        }
                        DL.AddTriangle3D(tri.Triangle.Original);
                    }
                    DL.AddColorDef(Color.Lime, Color.Wheat);
                    foreach (SelectedTriangle tri in this.SearchModeVertexOnTriangleInsideTriangles.Values.ToList())
                    {
                        DL.AddTriangle3D(tri.Triangle.Original);
                    }

                    DL.ModuleGraphic.RedrawTemp();

                    // The message is built from string table entries around the counted triangles.
                    MessageInterface.Instance.ShowMessageBox(StringTable.Get(999025) + cutcount.ToString() + StringTable.Get(999026), StringTable.Get(999032));
                }
            }
   
            // Hull triangles are added first, so when a triangle is both on the hull and inside,
            // it is kept once.
            if (trianglesonhull)
            {
                foreach (SelectedTriangle tri in this.SearchModeVertexOnTriangleHullTriangles.Values.ToList())
                {
                    if (!resultValues.ContainsKey(tri.Triangle))
                    {
                        resultValues.Add(tri.Triangle, tri.Triangle);
                    }
                }
            }

            if (trianglesinside)
            {
                foreach (SelectedTriangle tri in this.SearchModeVertexOnTriangleInsideTriangles.Values.ToList())
                {
                    if (!resultValues.ContainsKey(tri.Triangle))
                    {
                        resultValues.Add(tri.Triangle, tri.Triangle);
                    }
                }
            }

            return resultValues.Values.ToList();
        }

        /// <summary>
        /// Same search as above, but it appends the wrappers to the caller's lists, which are not
        /// cleared, and returns whether any triangle was found.
        /// </summary>
        public bool GetTrianglesByPolygon(GeoObjectPolyline searchpolygon, ref List<SelectedTriangle> trianglesOnHull, ref List<SelectedTriangle>trianglesInside)
        {
            Dictionary<NeighbourTriangle, NeighbourTriangle> resultValues = new Dictionary<NeighbourTriangle, NeighbourTriangle>();

            bool resok = searchpolygon.SetToPositiveDirection();

            this.SearchModeVertexOnTriangleInit();
            foreach (GeoPoint gp in searchpolygon.PL)
            {
                this.SearchModeVertexOnTriangleAddVertex(gp, null);
            }

            this.SearchModeVertexOnTrianglePerform();

            // A triangle already taken as a hull triangle is not added to trianglesInside as well,
            // and repeats within each group are dropped.
            foreach (SelectedTriangle tri in this.SearchModeVertexOnTriangleHullTriangles.Values.ToList())
            {
                if (!resultValues.ContainsKey(tri.Triangle))
                {
                    resultValues.Add(tri.Triangle, tri.Triangle);
                    trianglesOnHull.Add(tri);
                }
            }
            foreach (SelectedTriangle tri in this.SearchModeVertexOnTriangleInsideTriangles.Values.ToList())
            {
                if (!resultValues.ContainsKey(tri.Triangle))
                {
                    resultValues.Add(tri.Triangle, tri.Triangle);
                    trianglesInside.Add(tri);

                }
            }
            if(resultValues.Values.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Clears only the queued vertices; the result dictionaries are cleared by
        /// SearchModeVertexOnTrianglePerform.
        /// </summary>
        public void SearchModeVertexOnTriangleInit()
        {
            SearchModeVertexOnTriangleEntryList.Clear();
        }

        /// <summary>
        /// Returns a unit vector at right angles to the line in the XY plane, by rotating the unit
        /// X vector about Z by the line direction plus or minus a quarter turn; any side other than
        /// left or right gives null.
        /// </summary>
        public Vector3d GetLineSideVector(InterfacePointBase lpa,InterfacePointBase lpe, GeoTool.SideDef side)
        {
            if(side == GeoTool.SideDef.SideLeft)
            {
                double newangle = GeoTool.Get().PointDirection(lpa, lpe) + Math.PI / 2;
                Vector3d v = new Vector3d(1, 0, 0);
                Matrix3d M = Matrix3d.RotationZAxis(newangle);
                v = v.Rotate(M);

                return v.Normalize();
            }
            else if (side == GeoTool.SideDef.SideRight)
            {
                double newangle = GeoTool.Get().PointDirection(lpa, lpe) - Math.PI / 2;
                Vector3d v = new Vector3d(1, 0, 0);
                Matrix3d M = Matrix3d.RotationZAxis(newangle);
                v = v.Rotate(M);
                return v.Normalize();
            }
            return null;
        }

        /// <summary>
        /// Queues one vertex; calls must come in traversal order, and a null start triangle makes
        /// the walk locate that point itself.
        /// </summary>
        public void SearchModeVertexOnTriangleAddVertex(InterfacePointBase startpoint, NeighbourTriangle starttriangle)
        {
            SearchModeVertexOnTriangleEntry e = new SearchModeVertexOnTriangleEntry();
            e.Vertex = startpoint;
            e.TriangleOnVertex = starttriangle;
            this.SearchModeVertexOnTriangleEntryList.Add(e);
        }

        /// <summary>
        /// Walks every side of the queued vertex chain, collects the hull triangles, then
        /// flood-fills the interior starting from hull neighbours whose centres lie inside the
        /// polygon.
        /// </summary>
        public void SearchModeVertexOnTrianglePerform() 
        {
            this.SearchModeVertexOnTriangleHullTriangles.Clear();
            this.SearchModeVertexOnTriangleInsideTriangles.Clear();

            // Each entry pairs with the one before it, so N queued vertices give N-1 sides; the
            // four entries from GetTrianglesByTriangleVertices give three sides.
            for (int i = 1; i < this.SearchModeVertexOnTriangleEntryList.Count; i++)
            {
                SearchModeVertexOnTriangleEntry pre = SearchModeVertexOnTriangleEntryList[i-1];
                SearchModeVertexOnTriangleEntry curr = SearchModeVertexOnTriangleEntryList[i];

                // A known start triangle becomes the StartEntity; a null one clears it, so
                // CheckStartTriangleLoaded finds the start again.
                SetLineAndStartTriangle(pre.Vertex,pre.TriangleOnVertex,curr.Vertex);

                if(SelectTrianglesOnLine())
                {
                    //collect all cut Triangles, regarding their side position
                    foreach(var obj in this.SelectedEntityDict.Values.ToList())
                    {
                        if(obj is SelectedTriangle)
                        {
                            SelectedTriangle tri = (SelectedTriangle)obj;
                            // The wrappers come from this side's walk, so the check only skips the
                            // same wrapper; a triangle crossed by two sides gets two wrappers.
                            if (!this.SearchModeVertexOnTriangleHullTriangles.ContainsKey(tri))
                            {
                                this.SearchModeVertexOnTriangleHullTriangles.Add(tri, tri);
                                tri.TriangleHullRelation = SelectedTriangle.TriangleHullRelationDef.SlicedByHull;
                            }
                        }
                        else if (obj is SelectedEdge)
                        {
                            // An edge entry means the side runs along a mesh edge; only a
                            // neighbour whose centre lies on the left of the side, the polygon's
                            // inside, is taken.
                            SelectedEdge edge = (SelectedEdge)obj;
                            if (edge.Edge.NeighbourONE != null)
                            {
                                if (GeoTool.Get().GetPointSide(pre.Vertex, curr.Vertex, edge.Edge.NeighbourONE.Original.Center) == GeoTool.SideDef.SideLeft)
                                {
                                    // Each neighbour gets a new wrapper, which starts as Unknown,
                                    // so it is tagged as lying inside with an edge on the hull.
                                    SelectedTriangle tri = new SelectedTriangle(edge.Edge.NeighbourONE);
                                    this.SearchModeVertexOnTriangleHullTriangles.Add(tri, tri);
                                    if(tri.TriangleHullRelation != SelectedTriangle.TriangleHullRelationDef.SlicedByHull)
                                    {
                                        tri.TriangleHullRelation = SelectedTriangle.TriangleHullRelationDef.InsideWithEdgeOnHull;
                                    }
                                }
                            }
                            if (edge.Edge.NeighbourTWO != null)
                            {
                                if (GeoTool.Get().GetPointSide(pre.Vertex,curr.Vertex,edge.Edge.NeighbourTWO.Original.Center) == GeoTool.SideDef.SideLeft)
                                {
                                    SelectedTriangle tri = new SelectedTriangle(edge.Edge.NeighbourTWO);
                                    this.SearchModeVertexOnTriangleHullTriangles.Add(tri, tri);
                                    if (tri.TriangleHullRelation != SelectedTriangle.TriangleHullRelationDef.SlicedByHull)
                                    {
                                        tri.TriangleHullRelation = SelectedTriangle.TriangleHullRelationDef.InsideWithEdgeOnHull;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            //geo object polyline of all values
            GeoObjectPolyline GOP = new GeoObjectPolyline();
            // The polygon for the inside test is built from the queued vertices in X and Y only.
            foreach (SearchModeVertexOnTriangleEntry e in SearchModeVertexOnTriangleEntryList) 
            { 
                GeoPoint gp = GOP.AddPoint(e.Vertex.X, e.Vertex.Y);
            }
            bool resOK = GOP.Close();

            //create the inside object
            GeoToolInside GTI = new GeoToolInside();
            bool resOK2 = GTI.SetLine(GOP);

            //Mark all Triangles in the triangle list as already used, so I do not need additional search for these triangles
            this.CalculationContext.NeighbourTool.ResetAdditionalTriangleFlag(false);
            SelectedTriangle.SetAdditionalFlagONE(this.SearchModeVertexOnTriangleHullTriangles.Values.ToList(),true);

            //now search for triangles inside the line
            List<NeighbourTriangle> baselisttraingles = new List<NeighbourTriangle>();
            // Seeds are unflagged neighbours of hull triangles whose centre passes the inside
            // test; neighbours outside the polygon are never seeded.
            foreach (SelectedTriangle tri in this.SearchModeVertexOnTriangleHullTriangles.Values.ToList())
            {
                GeoPoint gcenter = new GeoPoint(tri.Triangle.Original.Center);

                for (int i = 1; i <= 3; i++)
                {
                    NeighbourTriangle basetriangle = tri.Triangle.GetNeighbourByIndex(i);
                    if (basetriangle != null)
                    {
                        if (!basetriangle.AdditionalFlag)
                        {
                            if (GTI.CheckPointInside(basetriangle.Original.Center))
                            {
                                baselisttraingles.Add(basetriangle);
                            }
                        }
                    }
                }

            }

            // A seed already reached by an earlier flood is skipped; depth 0 means the flood is
            // limited only by the flags, that is, by the hull triangles.
            foreach(NeighbourTriangle inside in baselisttraingles) 
            { 
                if(!inside.AdditionalFlag)
                {
                    this.SearchModeVertexOnTriangleAddInsideTrianglesIterative(inside, 0);
                }
            }
        }

        /// <summary>
        /// Depth-first flood fill over triangle neighbours that adds every unflagged triangle it
        /// reaches to the inside dictionary and flags it; a positive maxTriangleCount limits the
        /// number of pops.
        /// </summary>
        private void SearchModeVertexOnTriangleAddInsideTrianglesIterative(NeighbourTriangle starttri, int maxTriangleCount)
        {
            // A flagged start is already collected or part of the hull, so nothing is done.
            if (starttri.AdditionalFlag)
            {
                return;
            }

            // Counts pops, including pops of triangles that were flagged after being pushed, so
            // the limit bounds work rather than added triangles.
            int result = 0;

            Stack<NeighbourTriangle> SearchStack = new Stack<NeighbourTriangle>();
            SearchStack.Push(starttri);

            while (SearchStack.Count > 0)
            {
                NeighbourTriangle intri = SearchStack.Pop();

                // One triangle can be pushed by several neighbours before it is visited; the flag
                // check makes it count only once.
                if (!intri.AdditionalFlag)
                {
                    // The flag is set before the neighbours are pushed, so a neighbour that points
                    // back is not pushed again.
                    intri.AdditionalFlag = true;

                    SelectedTriangle sel = new SelectedTriangle(intri);
                    this.SearchModeVertexOnTriangleInsideTriangles.Add(sel, sel);
                    sel.TriangleHullRelation = SelectedTriangle.TriangleHullRelationDef.CompleteInside;

                    for (int i = 1; i <= 3; i++)
                    {
                        NeighbourTriangle base2tri = intri.GetNeighbourByIndex(i);
                        if (base2tri != null)
                        {
                            if (!base2tri.AdditionalFlag)
                            {
                                SearchStack.Push(base2tri);
                            }
                        }
                    }
                }

                result++;

                // With maxTriangleCount 3 the loop ends after the fourth pop, because result
                // becomes 4 > 3.
                if (maxTriangleCount > 0)
                {
                    if (result > maxTriangleCount)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Adds an entity once; adding the same wrapper again shows a message box and leaves the
        /// dictionary unchanged.
        /// </summary>
        public void AddSelectedEntity(SelectedEntityBase obj)
        {
            if (obj != null)
            {
                if (!SelectedEntityDict.ContainsKey(obj))
                {
                    SelectedEntityDict.Add(obj, obj);
                }
                else
                {
                    MessageInterface.Instance.ShowMessageBox(StringTable.Get(999034), StringTable.Get(999032));
                }
            }
        }

        /// <summary>
        /// Makes sure StartEntity is set for the current line and reports whether it is: a reused
        /// cache, a triangle or vertex at the start point, or, if the start is outside the mesh,
        /// the place where the line first enters the mesh.
        /// </summary>
        public bool CheckStartTriangleLoaded(bool loadUnusedTriangles)
        {
            bool hasStart = false;

            // Clears the finish flag from any earlier walk, since every walk starts here.
            this.SearchCompleteFinished = false;
            if (this.ReloadStartEntity)
            {
                this.StartEntity = null;
            }
            if (StartEntity == null)
            {
                // Looks up the start point in the mesh; on success the located triangle is read
                // from LastResultTriangle.
                if(CalculationContext.CutAtPointTool.PerformCutAPoint(CutLineEdge.StartPoint, loadUnusedTriangles))
                {
                    this.ReloadStartEntity = false;
                    //Startpoint shortly one time calculated, so I have to find the entity
                    NeighbourTriangle tri = CalculationContext.CutAtPointTool.LastResultTriangle;

                    //set point
                    Point point = tri.GetVertexOnPoint(CutLineEdge.StartPoint);
                    // A default Point means the start point lies on no vertex of the triangle, so
                    // the walk starts inside that triangle; otherwise it starts from the vertex
                    // and its connections.
                    if (default(Point) == point)
                    {
                        StartEntity = new SelectedTriangle(tri);
                    }
                    else
                    {
                        StartEntity = new SelectedVertex(CalculationContext.NeighbourTool.GetPointConnection(point));
                    }

                    if(StartEntity != null)
                    {
                        hasStart = true;
                    }
                }
            }

            else
            {
                hasStart = true;
            }


            // Reached only when the point lookup failed, so the start point is outside the mesh
            // and the line's entry through the hull is searched between the start and end points.
            if (StartEntity == null)
            {
                if (CalculationContext.CutAtPointTool.PerformCutAtHulls(CutLineEdge.StartPoint, CutLineEdge.EndPoint, null))
                {
                    //Startpoint shortly one time calculated, so I have to find the entity
                    if (CalculationContext.CutAtPointTool.LastResultTriangle != null)
                    {
                        // The entry edge is stored so that CheckIsValidEdge does not leave the
                        // triangle back through the edge it came in by.
                        StartEntity = new SelectedTriangle(CalculationContext.CutAtPointTool.LastResultTriangle);
                        ((SelectedTriangle)StartEntity).EntryEdge = CalculationContext.CutAtPointTool.LastCutEdge;
                        if(this.CallCheckIsOverloaded())
                        {
                            CallSetCutpointAndEdge(CalculationContext.CutAtPointTool.LastCutPoint, CalculationContext.CutAtPointTool.LastCutEdge);
                        }
                        // This start belongs to the hull crossing, not to the start point, so it
                        // is rebuilt on the next call.
                        this.ReloadStartEntity = true;
                        hasStart = true;
                    }
                    else if (CalculationContext.CutAtPointTool.LastResultVertex != null)
                    {
                        StartEntity = new SelectedVertex(CalculationContext.NeighbourTool.GetPointConnection(CalculationContext.CutAtPointTool.LastResultVertex)); 
                        if(CallCheckIsOverloaded())
                        {
                            CallSetCutpointAndVertex(CalculationContext.CutAtPointTool.LastResultVertex);
                        }
                        this.ReloadStartEntity = true;
                        hasStart = true;
                    }

                }
            }
            return hasStart;
        }

        /// <summary>
        /// Changing the start invalidates the cached StartEntity.
        /// </summary>
        public void SetLineStartPoint(InterfacePointBase point)
        { 
            CutLineEdge.StartPoint.SetCoord(point);
            this.StartEntity = null;
        }

        public void SetLineEndPoint(InterfacePointBase point)
        {
            CutLineEdge.EndPoint.SetCoord(point);
        }

        /// <summary>
        /// Sets both ends of the line and, when a start triangle is given, uses it directly as the
        /// start entity, skipping the point lookup.
        /// </summary>
        public void SetLineAndStartTriangle(InterfacePointBase startpoint, NeighbourTriangle starttriangle, InterfacePointBase endpoint)
        {
            CutLineEdge.StartPoint.SetCoord(startpoint);
            CutLineEdge.EndPoint.SetCoord(endpoint);
            if (starttriangle == null)
            {
                this.StartEntity = null;
            }
            else
            {
                this.StartEntity = new SelectedTriangle(starttriangle);
            }
        }

        public bool SelectTrianglesOnLine()
        {
            return SelectTrianglesOnLine(false);
        }

        /// <summary>
        /// Walks CutLineEdge from its start entity to the end point and returns whether anything
        /// was selected; the results stay in SelectedEntityDict.
        /// </summary>
        public bool SelectTrianglesOnLine(bool loadUnusedTriangles)
        {
            // Clears the previous walk even if the checks below end this one early.
            SelectedEntityDict.Clear();

            // A segment no longer than AbsoluteEpsilon is treated as empty;
            // SelectionFindNextEntity sets that global to 1e-08.
            if (CutLineEdge.Length <= Global.AbsoluteEpsilon)
            {
                return false;
            }
            if (this.CheckStartTriangleLoaded(loadUnusedTriangles) == false)
            {
                return false;
            }

            // Flags the start entity so callers can tell the entities at the ends of the line
            // apart.
            StartEntity.IsStartOrEndEntity = true;

            AddSelectedEntity(StartEntity);
            if(CallCheckIsOverloaded())
            {
                if (StartEntity is SelectedTriangle)
                {
                    CallSetCutpointAndTriangle(CutLineEdge.StartPoint, ((SelectedTriangle)StartEntity).Triangle);
                }
                else if (StartEntity is SelectedVertex)
                {
                    CallSetCutpointAndVertex(CutLineEdge.StartPoint);
                }
            }

            // Bounds the walk by the mesh's triangle count as a guard against cycling; with 5
            // triangles the loop runs at most 6 times, because the check is <= and happens after
            // each step.
            int debug_result_counter = 0;
            int debug_result_max_counter = this.CalculationContext.NeighbourTool.NeighbourTriangleList.Count;

            SelectedEntityBase currentSelectionEntity = StartEntity;
            do
            {
                // Null means either that the end was reached, that the line left through the hull,
                // or that no further entity was found; the flags below tell these cases apart.
                SelectedEntityBase nextSelectEntity = this.SelectionFindNextEntity(currentSelectionEntity);

                //nothing found
                if (nextSelectEntity == null)
                {
                    if (this.SearchCompleteFinished)
                    {
                        //Search complete finished, we found also the end vertex
                        break;
                    }
                    else if (this.HasLastCutpointOnHull)
                    {
                        // Resumes from the hull crossing towards the end point, passing the
                        // entities selected so far to the hull search.
                        if (this.CalculationContext.CutAtPointTool.PerformCutAtHulls(this.LastCutpointOnHull, this.CutLineEdge.EndPoint, SelectedEntityDict.Values.ToList()))
                        {
                            // Continuing along the hull counts as a border cut.
                            this.HasBorderEdgeCut = true;
                            if (this.CalculationContext.CutAtPointTool.LastResultTriangle != null)
                            {
                                nextSelectEntity = new SelectedTriangle(this.CalculationContext.CutAtPointTool.LastResultTriangle);
                                ((SelectedTriangle)nextSelectEntity).EntryEdge = this.CalculationContext.CutAtPointTool.LastCutEdge;
                                this.AddSelectedEntity(nextSelectEntity);
                                if(this.CallCheckIsOverloaded())
                                {
                                    this.CallSetCutpointAndEdge(this.CalculationContext.CutAtPointTool.LastCutPoint, this.CalculationContext.CutAtPointTool.LastCutEdge);
                                }
                            }
                            else if (this.CalculationContext.CutAtPointTool.LastResultVertex != null)
                            {
                                nextSelectEntity = new SelectedVertex(this.CalculationContext.NeighbourTool.GetPointConnection(this.CalculationContext.CutAtPointTool.LastResultVertex));
                                this.AddSelectedEntity(nextSelectEntity);
                                if (this.CallCheckIsOverloaded())
                                {
                                    this.CallSetCutpointAndVertex(this.CalculationContext.CutAtPointTool.LastResultVertex);
                                }
                            }
                        }
                        else
                        {
                            //nothing found
                            break;
                        }
                    }
                    else
                    {
                        //nothing found :(
                        break;
                    }
                }
                // If the hull search found neither a triangle nor a vertex, this is null, and the
                // next SelectionFindNextEntity call returns null as well.
                currentSelectionEntity = nextSelectEntity;

                debug_result_counter++;
            } while (debug_result_counter <= debug_result_max_counter);

            // A walk that at least placed its start entity counts as successful, even if it did
            // not reach the end.
            if (SelectedEntityDict.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Dispatches to the triangle or vertex step; any other entity type, or null, gives null.
        /// </summary>
        private SelectedEntityBase SelectionFindNextEntity(SelectedEntityBase currententity)
        {
            SelectedEntityBase nextentity = null;

            // These process-wide tolerances are set on every step, so they also apply to
            // AlmostEquals and to the length check of later searches.
            Global.AbsoluteEpsilon = 1e-08;
            Global.RelativeEpsilon = 1e-08;
            Global.MaxRandom = 1.0;

            if (currententity is SelectedTriangle)
            {
                nextentity = this.SelectionFindNextEntityByTriangle((SelectedTriangle)currententity);
            }
            else if (currententity is SelectedVertex)
            {
                nextentity = this.SelectionFindNextEntityByVertex((SelectedVertex)currententity);
            }

            return nextentity;
        }

        /// <summary>
        /// Rejects the edge the walk entered by and any edge touching the point it entered through,
        /// both compared by reference, so the walk never steps back.
        /// </summary>
        public bool CheckIsValidEdge(SelectedTriangle currenttri, NeighbourEdge edge)
        {
            bool valid = true;
            if (null != currenttri.EntryEdge)
            {
                if (object.ReferenceEquals(currenttri.EntryEdge, edge))
                {
                    valid = false;
                }
            }
            if (valid && null != currenttri.EntryPoint)
            {
                if (object.ReferenceEquals(currenttri.EntryPoint, edge.StartPoint) || object.ReferenceEquals(currenttri.EntryPoint, edge.EndPoint))
                {
                    valid = false;
                }
            }
            return valid;
        }

        /// <summary>
        /// Finds the entity after a triangle: the end is reached, the line ends on a vertex, it
        /// leaves through an edge to the next triangle or the hull, or it passes exactly through a
        /// vertex.
        /// </summary>
        private SelectedEntityBase SelectionFindNextEntityByTriangle(SelectedTriangle currenttri)
        {
            SelectedEntityBase nextentity = null;

            // Cleared first, so only a hull exit from this step triggers the reroute in
            // SelectTrianglesOnLine.
            this.HasLastCutpointOnHull = false;

            // A triangle containing the end point ends the walk successfully; returning null
            // together with SearchCompleteFinished stops the loop.
            if (currenttri.Triangle.Original.CheckPointInside2D(this.CutLineEdge.EndPoint))
            {
                if(this.CallCheckIsOverloaded())
                {
                    this.CallSetCutpointAndTriangle(this.CutLineEdge.EndPoint, currenttri.Triangle);
                }
                currenttri.IsStartOrEndEntity = true;
                this.SearchCompleteFinished = true;
                return null; //triangle contains the end point, so exit
            }

            List<NeighbourEdge> ListValidEdges = new List<NeighbourEdge>();

            if (CheckIsValidEdge(currenttri, currenttri.Triangle.EdgeT1))
            {
                ListValidEdges.Add(currenttri.Triangle.EdgeT1);
            }
            if (CheckIsValidEdge(currenttri, currenttri.Triangle.EdgeT2))
            {
                ListValidEdges.Add(currenttri.Triangle.EdgeT2);
            }
            if (CheckIsValidEdge(currenttri, currenttri.Triangle.EdgeT3))
            {
                ListValidEdges.Add(currenttri.Triangle.EdgeT3);
            }
            // first check for any collinear edges
            NeighbourEdge edgeCollinear = null;
            // An edge collinear with the line is searched for first; when one is found, none of
            // the branches below run and null is returned.
            foreach (NeighbourEdge edge in ListValidEdges)
            {
                EdgeCutTool.SetCutEdges(CutLineEdge, edge);
                EdgeCutTool.PerformFunctionEdgeRelations();
                if (EdgeCutTool.EdgesAreCollinear())
                {
                    edgeCollinear = edge;
                    break;
                }
            }

            //check if there is a common border
            if (null == edgeCollinear)
            {
                // Becomes true once one of the branches below has chosen the next step; otherwise
                // the vertex fallback at the end runs.
                bool resultSolved = false;

                // Edges crossed by the line at an interior point, which are candidates for the
                // exit edge.
                List<NeighbourEdge> ListValidCutEdges = new List<NeighbourEdge>();
                foreach (NeighbourEdge edge in ListValidEdges)
                {
                    EdgeCutTool.SetCutEdges(CutLineEdge, edge);
                    EdgeCutTool.PerformFunctionEdgeRelations();
                    if (EdgeCutTool.EdgesAreCollinear())
                    {
                        //edges are collinear
                        resultSolved = true;
                        break;
                    }

                    bool iscollinearstart = EdgeCutTool.CutEdgeTWO.IsStartVertexCollinear();
                    bool iscollinearend = EdgeCutTool.CutEdgeTWO.IsEndVertexCollinear();

                    // The line's end vertex coincides with a vertex of this edge, so that mesh
                    // vertex is recorded as the last entity and null is returned; with no finish
                    // or hull flag set the walk stops.
                    if (null != EdgeCutTool.CutEdgeONE.OriginalSharedVertex_END)
                    {
                        SelectedVertex vert = new SelectedVertex(CalculationContext.NeighbourTool.GetPointConnection(EdgeCutTool.CutEdgeONE.OriginalSharedVertex_END));
                        // PreviousTriangle lets the vertex step skip the triangle the walk came
                        // from.
                        vert.PreviousTriangle = currenttri;

                        this.AddSelectedEntity(vert);

                        //we have a vertex, this is our next vertex, edge must not be added
                        nextentity = null;
                        resultSolved = true;
                        break;
                    }
                    else
                    {
                        if (EdgeCutTool.HasEdgeCuts())
                        {
                            // Crossings through an edge endpoint are left out here; the fallback
                            // below handles them as a walk through that vertex.
                            if (EdgeCutTool.CutEdgeTWO.IsStartVertexCollinear() == false &&
                                EdgeCutTool.CutEdgeTWO.IsEndVertexCollinear() == false) //if the vertex ist collinear then do nothing here, we will find this vertex in the "collinear" part 
                            {
                                ListValidCutEdges.Add(edge);
                            }
                        }
                    }
                }

                //we have edge, intersect calculation
                if (ListValidCutEdges.Count > 0)
                {
                    NeighbourEdge cutnextedge = null;
                    // Normally one exit edge remains, because the entry edge and edges touching
                    // the entry point are already excluded.
                    if (ListValidCutEdges.Count == 1)
                    {
                        cutnextedge = ListValidCutEdges.First();
                    }
                    else
                    {
                        //find the nearest one
                        double nearestdistance = double.MaxValue;
                        // Picks the candidate whose meet point with the line is nearest to the end
                        // point, that is, the crossing furthest along the line; for distances 3.2
                        // and 0.8 the 0.8 edge wins.
                        foreach (NeighbourEdge cutneighboureedge in ListValidCutEdges)
                        {
                            GeoPoint cutpoint = new GeoPoint();
                            GeoTool.MeetPointDef resman = GeoTool.Get().GetMeetPoint(cutneighboureedge.StartPoint, cutneighboureedge.EndPoint, CutLineEdge.StartPoint, CutLineEdge.EndPoint, ref cutpoint);
                            if (resman == GeoTool.MeetPointDef.MeetAbsolute || resman == GeoTool.MeetPointDef.MeetRelative)
                            {
                                double cutdistance = GeoTool.Get().PointDistance(cutpoint, CutLineEdge.EndPoint);
                                if(cutdistance < nearestdistance)
                                {
                                    nearestdistance = cutdistance;
                                    cutnextedge = cutneighboureedge;
                                }
                            }
                        }
                    }

                    // The neighbour on the other side of the exit edge is the next triangle; null
                    // means the exit edge lies on the hull.
                    NeighbourTriangle nexttri = cutnextedge.GetOppositeNeighbour(currenttri.Triangle);
                    if (nexttri != null)
                    {
                        if(cutnextedge.OriginalUserEdge != null)
                        {
                            HasUserEdgeCut = true;
                        }

                        if (cutnextedge.IsBorderEdge())
                        {
                            HasBorderEdgeCut = true;
                        }

                        // The exit edge becomes this triangle's leave edge and the next triangle's
                        // entry edge, which stops the next step from coming back through it.
                        SelectedTriangle seltri = new SelectedTriangle(nexttri);
                        currenttri.LeaveEdge = cutnextedge;
                        seltri.EntryEdge = currenttri.LeaveEdge;
                        nextentity = seltri;

                        AddSelectedEntity(nextentity);
                    }
                    else
                    {
                        //edge is hull, so save nextcutpoint for calcualting at reoute on the boundary
                        GeoTool.MeetPointDef resman = GeoTool.Get().GetMeetPoint(cutnextedge.StartPoint, cutnextedge.EndPoint, CutLineEdge.StartPoint, CutLineEdge.EndPoint, ref this.LastCutpointOnHull);
                        // The hull crossing is kept only when a meet point exists; otherwise
                        // HasLastCutpointOnHull stays false and the walk ends at this triangle.
                        if (resman == GeoTool.MeetPointDef.MeetAbsolute || resman == GeoTool.MeetPointDef.MeetRelative)
                        {
                            this.HasLastCutpointOnHull = true;
                            this.HasBorderEdgeCut = true;
                        }
                    }

                    // The hook receives the crossing point, recalculated from the exit edge and
                    // the line.
                    if (this.CallCheckIsOverloaded())
                    {
                        GeoPoint gpcut = new GeoPoint();
                        GeoTool.MeetPointDef resgmpd = GeoTool.Get().GetMeetPoint(cutnextedge.StartPoint, cutnextedge.EndPoint, CutLineEdge.StartPoint, CutLineEdge.EndPoint, ref gpcut);
                        if (resgmpd == GeoTool.MeetPointDef.MeetAbsolute || resgmpd == GeoTool.MeetPointDef.MeetRelative)
                        {
                            this.CallSetCutpointAndEdge(gpcut, cutnextedge);
                        }
                    }
                    resultSolved = true;
                }

                // No crossing at an interior point and no shared end vertex, so the line must pass
                // exactly through a triangle vertex; the first valid edge with an endpoint on the
                // line supplies it.
                if (resultSolved == false)
                {
                    foreach (NeighbourEdge edge in ListValidEdges)
                    {
                        EdgeCutTool.SetCutEdges(CutLineEdge, edge);
                        EdgeCutTool.PerformFunctionEdgeRelations();

                        //at this point cut result cannot intersecting
                        if (EdgeCutTool.CutEdgeTWO.StartVertexRelation == GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge.VertexToEdgeRelationDefinition.IsCollinearToOtherEdge)
                        {
                            // The walk continues from that vertex's connections, so it can go on
                            // into any triangle around the vertex.
                            SelectedVertex vert = new SelectedVertex(CalculationContext.NeighbourTool.GetPointConnection(EdgeCutTool.CutEdgeTWO.OriginalEdge3D.StartPoint));
                            vert.PreviousTriangle = currenttri;

                            this.AddSelectedEntity(vert);

                            if(this.CallCheckIsOverloaded())
                            {
                                this.CallSetCutpointAndVertex(vert.Point.Original);
                            }

                            // Only the first matching vertex is used.
                            nextentity = vert;
                            break;
                        }
                        else if (EdgeCutTool.CutEdgeTWO.EndVertexRelation == GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge.VertexToEdgeRelationDefinition.IsCollinearToOtherEdge)
                        {
                            SelectedVertex vert = new SelectedVertex(CalculationContext.NeighbourTool.GetPointConnection(EdgeCutTool.CutEdgeTWO.OriginalEdge3D.EndPoint));
                            vert.PreviousTriangle = currenttri;

                            this.AddSelectedEntity(vert);

                            if (this.CallCheckIsOverloaded())
                            {
                                this.CallSetCutpointAndVertex(vert.Point.Original);
                            }

                            nextentity = vert;
                            break;
                        }
                    }
                }
            }
            return nextentity;
        }

        /// <summary>
        /// Finds the entity after a vertex: stop at the end point, follow a mesh edge lying along
        /// the line, enter a surrounding triangle that holds the end point, or enter the one whose
        /// opposite edge the line crosses.
        /// </summary>
        private SelectedEntityBase SelectionFindNextEntityByVertex(SelectedVertex currentvertex)
        {
            SelectedEntityBase nextentity = null;

            this.HasLastCutpointOnHull = false;

            // A vertex at the end point in X and Y ends the walk; no finish flag is set, and the
            // loop stops on the null result.
            if (AlmostEqual2D(CutLineEdge.EndPoint, currentvertex.Point.Original))
            {
                return null;
            }

            //search at surrounding edges
            TrianglePointConnections tpc = currentvertex.Point;
            // Surrounding edges are checked first, so a line running along mesh edges is followed
            // edge by edge.
            foreach (NeighbourEdge edge in tpc.Edges)
            {
                bool valid = true;
                // Skips the edge the walk just came along, so it does not run back along it.
                if(currentvertex.PreviousEdge != null)
                {
                    if (object.ReferenceEquals(edge, currentvertex.PreviousEdge.Edge))
                    {
                        valid = false;
                    }
                }

                if (valid)
                {
                    EdgeCutTool.SetCutEdges(CutLineEdge, edge);
                    EdgeCutTool.PerformFunctionEdgeRelations();

                    //if we have two collinear edges, then add both edges, and search in the next step for the connection vertex
                    if (EdgeCutTool.CheckDoEdgesOverlap())
                    {
                        // The endpoint farther from the current vertex is the next vertex: for a
                        // current vertex at (0,0) and an edge from (0,0) to (5,0), the start is 0
                        // away and the end 5, so the end point is taken.
                        Point addvert = null;
                        if (GeoTool.Get().PointDistance(edge.StartPoint, currentvertex.Point.Original) > GeoTool.Get().PointDistance(edge.EndPoint, currentvertex.Point.Original))
                        {
                            //start is firstpoint, other end, so end at endpoint
                            Point cop = edge.EndPoint;
                            addvert = edge.StartPoint;
                        }
                        else
                        {
                            Point cop = edge.StartPoint;
                            addvert = edge.EndPoint;
                        }

                        if (valid)
                        {
                            // Both the edge and its far vertex are recorded; the vertex carries
                            // the edge as PreviousEdge so the next step does not follow it back.
                            SelectedEdge seledge = new SelectedEdge(edge);
                            nextentity = seledge;

                            this.AddSelectedEntity(nextentity);

                            if (addvert != null)
                            {
                                //add this vertex to close all edges -> avoid a double cut
                                nextentity = new SelectedVertex(CalculationContext.NeighbourTool.GetPointConnection(addvert));
                                ((SelectedVertex)nextentity).PreviousEdge = seledge;

                                this.AddSelectedEntity(nextentity);
                                if(this.CallCheckIsOverloaded())
                                {
                                    this.CallSetCutpointAndVertex(((SelectedVertex)nextentity).Point.Original);
                                }
                            }
                        }
                        // Only the first overlapping edge is followed.
                        break;
                    }
                }
            }

            //not found, search for neighbours
            if (nextentity == null)
            {
                // No edge runs along the line, so the triangles around the vertex are checked for
                // the end point first.
                foreach (NeighbourTriangle tri in tpc.Triangles)
                {
                    bool valid = true;
                    // Skips the triangle the walk came from, as recorded by the triangle step.
                    if(currentvertex.PreviousTriangle != null)
                    {
                        if (tri == currentvertex.PreviousTriangle.Triangle)
                        {
                            valid = false;
                        }
                    }

                    if (valid)
                    {
                        //check if we have end point nearby
                        if (drareTra.TriangleExtension.CheckCoordInside2D(tri.Original, CutLineEdge.EndPoint.X, CutLineEdge.EndPoint.Y))
                        {
                            // When nothing is selected yet, the cached start is marked to be
                            // rebuilt on the next search.
                            if (this.SelectedEntityDict.Count == 0)
                            {
                                this.ReloadStartEntity = true;
                            }
                            // Entering the triangle that holds the end point; the following
                            // triangle step will then find the end inside it.
                            nextentity = new SelectedTriangle(tri);
                            ((SelectedTriangle)nextentity).EntryPoint = CutLineEdge.StartPoint;

                            this.AddSelectedEntity(nextentity);
                            break;
                        }
                    }
                }
            }

            //not found, search for cut values
            if (nextentity == null)
            {
                // Otherwise the triangle around the vertex whose far edge the line crosses is
                // entered.
                foreach (NeighbourTriangle tri in tpc.Triangles)
                {
                    bool valid = true;
                    if(currentvertex.PreviousTriangle != null)
                    {
                        if (tri == currentvertex.PreviousTriangle.Triangle)
                        {
                            valid = false;
                        }
                    }

                    if (valid)
                    {
                        //check if we have collinear vertex
                        if (HasEdgeCutOnTriangle(currentvertex.Point.Original, tri))
                        {
                            // The cached start is always marked to be rebuilt after this kind of
                            // step.
                            this.ReloadStartEntity = true;

                            nextentity = new SelectedTriangle(tri);
                            ((SelectedTriangle)nextentity).EntryPoint = CutLineEdge.StartPoint;

                            this.AddSelectedEntity(nextentity);
                            break;
                        }
                    }
                }
            }
            return nextentity;
        }

        /// <summary>
        /// Compares two points coordinate by coordinate with Global.AlmostEquals, so the global
        /// tolerances set during the walk apply.
        /// </summary>
        public static bool AlmostEqual3D(InterfacePointBase left, InterfacePointBase right)
        {
            if (!Global.AlmostEquals(left.X, right.X))
            {
                return false;
            }

            if (!Global.AlmostEquals(left.Y, right.Y))
            {
                return false;
            }

            if (!Global.AlmostEquals(left.Z, right.Z))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same as AlmostEqual3D without Z, because the walk works in plan view.
        /// </summary>
        public static bool AlmostEqual2D(InterfacePointBase left, InterfacePointBase right)
        {
            if (!Global.AlmostEquals(left.X, right.X))
            {
                return false;
            }

            if (!Global.AlmostEquals(left.Y, right.Y))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns -1 when either edge is null, otherwise the exact intersection predicate's value;
        /// callers treat only a result of exactly 1 as a crossing.
        /// </summary>
        public double CutEdge(Edge lineedge, Edge triangleedge)
        {
            if (null == lineedge | null == triangleedge)
            {
                return -1;
            }

            return valtenia.ComputationalGeometry.Predicate.IntersectsExact(lineedge, triangleedge);
        }

        /// <summary>
        /// True when the line gives 1 from the predicate for at least one of the triangle's three
        /// edges.
        /// </summary>
        public bool HasEdgeCutOnTriangle(NeighbourTriangle currentri)
        {
            bool hascut = false;

            double cutE1 = CutEdge(CutLineEdge, currentri.EdgeT1);
            double cutE2 = CutEdge(CutLineEdge, currentri.EdgeT2);
            double cutE3 = CutEdge(CutLineEdge, currentri.EdgeT3);

            if (cutE1 == 1 |
                cutE2 == 1 |
                cutE3 == 1)
            {
                hascut = true;
            }

            return hascut;
        }

        /// <summary>
        /// Checks only the triangle edge that does not touch checkvertex, the edge the line must
        /// cross to pass through the triangle from that vertex.
        /// </summary>
        public bool HasEdgeCutOnTriangle(Point checkvertex, NeighbourTriangle currentri)
        {
            NeighbourEdge checkedge = currentri.GetNotConnectedNeighbourEdge(checkvertex);
            if (null != checkedge)
            {
                double cut = CutEdge(CutLineEdge, checkedge);
                if (cut == 1)
                {
                    return true;
                }
            }
            else
            {
                // Without such an edge a message box is shown and false is returned.
                MessageInterface.Instance.ShowMessageBox(StringTable.Get(999033), StringTable.Get(999032));
            }
            return false;
        }

        /// <summary>
        /// The three CallSet... hooks are called only while overload mode is on, and the base
        /// versions do nothing.
        /// </summary>
        public virtual void CallSetCutpointAndTriangle(InterfacePointBase cutpoint, NeighbourTriangle triangle)
        {
            //Override this method for visualization
        }
        public virtual void CallSetCutpointAndEdge(InterfacePointBase cutpoint, NeighbourEdge edge)
        {
            //Override this method for visualization
        }

        public virtual void CallSetCutpointAndVertex(InterfacePointBase cutpoint)
        {
            //Override this method for visualization
        }

        /// <summary>
        /// Common base of the walk entries; IsStartOrEndEntity marks the entries at either end of
        /// the line.
        /// </summary>
        public class SelectedEntityBase
        {
            public bool IsStartOrEndEntity = false;
        }

        /// <summary>
        /// A triangle step of a walk or polygon search, with the edges or points it was entered and
        /// left by and its relation to the polygon hull.
        /// </summary>
        public class SelectedTriangle : SelectedEntityBase
        {
            public NeighbourTriangle Triangle;
            /// <summary>
            /// EntryEdge and EntryPoint feed CheckIsValidEdge, so a walk does not go back out the
            /// way it came in.
            /// </summary>
            public NeighbourEdge EntryEdge;
            public NeighbourEdge LeaveEdge;
            public Point EntryPoint;
            public Point LeavePoint;
            /// <summary>
            /// Stays Unknown for plain line walks; polygon searches set it, and the display code
            /// colours hull triangles by it.
            /// </summary>
            public TriangleHullRelationDef TriangleHullRelation = TriangleHullRelationDef.Unknown;

            public enum TriangleHullRelationDef
            { 
                Unknown = 0,
                CompleteInside = 1,
                InsideWithEdgeOnHull = 2,
                SlicedByHull = 3
            }


            public SelectedTriangle(NeighbourTriangle tri)
            {
                Triangle = tri;
            }

            /// <summary>
            /// Sets or clears the visited flag of each wrapped mesh triangle, as the polygon search
            /// does before its flood fill.
            /// </summary>
            public static void SetAdditionalFlagONE(List<SelectedTriangle> trilist, bool flag)
            {
                foreach (SelectedTriangle sel in trilist)
                {
                    sel.Triangle.AdditionalFlag = flag;
                }
            }
        }

        /// <summary>
        /// A mesh edge the line runs along, which has triangles on both sides.
        /// </summary>
        public class SelectedEdge : SelectedEntityBase
        {
            public NeighbourEdge Edge;

            public SelectedEdge(NeighbourEdge edge)
            {
                Edge = edge;
            }
        }

        /// <summary>
        /// A mesh vertex the line passes through, with its connected edges and triangles.
        /// </summary>
        public class SelectedVertex : SelectedEntityBase
        {
            public TrianglePointConnections Point;
            /// <summary>
            /// The triangle or edge the walk arrived from, which the vertex step skips so the walk
            /// keeps moving forward.
            /// </summary>
            public SelectedTriangle PreviousTriangle;
            public SelectedEdge PreviousEdge;

            public SelectedVertex(TrianglePointConnections point)
            {
                Point = point;
            }
        }
    }
}
