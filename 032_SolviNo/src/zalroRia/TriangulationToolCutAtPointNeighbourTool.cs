/*
 * Finds which triangle of a neighbour-linked triangulation lies under a plan point, and where a
 * plan line first meets the triangulation's hulls. SetInternalTriangulation builds a
 * FastTriangleCutToolNeighbourTriangle index over the triangles, and the IF_AddNeighbourTriangle
 * and IF_RemoveNeighbourTriangle overrides keep it in step with the mesh. Point queries first
 * retry a short list of recently found triangles and fall back to the index only on a miss,
 * pushing the hit into that list. Results are left in the public Last* fields, which the queries
 * overwrite.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using valtenia;
using GeometrieManager;
using solsaBex;
using zalroRia;
using solvino.evmeTro;
using valtenia.ComputationalGeometry;
using valtenia.VectorGeometry;
using ralvelin;

namespace zalroRia
{
    /// <summary>
    /// Für 2D-Schnittvorgänge
    /// </summary>
    public class TriangulationToolCutAtPointNeighbourTool : TriangulationCalculationContextEmbeddedTool
    {

        /// <summary>
	    /// last cut triangle (TriangulationCalculationTool by deriving)
	    /// </summary>
        public TriangulationNeighbourTool.NeighbourTriangle LastResultTriangle;
        /// <summary>
        /// Hull edge crossed in the last PerformCutAtHulls call, set together with
        /// LastResultTriangle; null when that call found a vertex or nothing.
        /// </summary>
        public TriangulationNeighbourTool.NeighbourEdge LastCutEdge;
        /// <summary>
        /// Hull vertex from PerformCutAtHulls when it lies on the line no farther from linepa than
        /// any crossing; otherwise null.
        /// </summary>
        public TriangulationPoint LastResultVertex;

        private TriangulationNeighbourTool InternalTriangulationTool;
        /// <summary>
        /// Null until SetInternalTriangulation runs, so the parameterless constructor must be
        /// followed by that call before any query or IF_ callback.
        /// </summary>
        private FastTriangleCutToolNeighbourTriangle SearchData;
        /// <summary>
        /// Recently found triangles with the newest last, capped by PushLastTriangle and tried by
        /// PerformCutAPoint before the index.
        /// </summary>
        public List<TriangulationNeighbourTool.NeighbourTriangle> ResultTriangleList = new List<TriangulationNeighbourTool.NeighbourTriangle>();
        /// <summary>
        /// Nearest crossing point found by PerformCutAtHulls. It is not reset when a call starts,
        /// so after a call with no crossing it still holds an earlier value.
        /// </summary>
        public GeoPoint3D LastCutPoint = new GeoPoint3D();
        GeoExtents SearchExtents;
        /////////////////////////////////////////////////////
        // Construction / Destructions
        /////////////////////////////////////////////////////

        public TriangulationToolCutAtPointNeighbourTool() : base() { }

        /// <summary>
        /// The search extents are the bounding box of every vertex of every triangle in tricon,
        /// padded by ExtendByOffset(1.0) before the index is built.
        /// </summary>
        public TriangulationToolCutAtPointNeighbourTool(TriangulationNeighbourTool tricon, bool addUnusedTriangles = false)
        {
            SearchExtents = new GeoExtents();
            foreach (var tri in tricon.NeighbourTriangleList)
            {
                SearchExtents.ExtendByPoint(tri.Original.Vertex1);
                SearchExtents.ExtendByPoint(tri.Original.Vertex2);
                SearchExtents.ExtendByPoint(tri.Original.Vertex3);
            }
            SearchExtents.ExtendByOffset(1.0);
            SetInternalTriangulation(tricon, SearchExtents, 2000, addUnusedTriangles);
        }
        /// <summary>
        /// The explicit cast requires a TriangulationNeighbourTool.NeighbourTriangle; any other
        /// implementation throws InvalidCastException.
        /// </summary>
        public override void IF_AddNeighbourTriangle(garvotor_interface_triangulationNeighbourToolTriangle tri)
        {
            TriangulationNeighbourTool.NeighbourTriangle _tri = (TriangulationNeighbourTool.NeighbourTriangle)tri;
            SearchData.AddSearchObject(_tri);
        }
        /// <summary>
        /// The recent-triangle list is cleared as well, so a removed triangle can never be retried
        /// from it.
        /// </summary>
        public override void IF_RemoveNeighbourTriangle(garvotor_interface_triangulationNeighbourToolTriangle tri)
        {
            SearchData.RemoveSearchObject((TriangulationNeighbourTool.NeighbourTriangle)tri);
            ResultTriangleList.Clear();
        }
        /// <summary>
        /// Moves tri to the end: an existing occurrence is removed first, and the oldest entry at
        /// index 0 is dropped when more than 10 remain. The list therefore holds at most 11
        /// triangles: at count 10 nothing is dropped and the add makes 11, and at 11 one is dropped
        /// and one added.
        /// </summary>
        public void PushLastTriangle(TriangulationNeighbourTool.NeighbourTriangle tri)
        {
            if (ResultTriangleList.Contains(tri)) { ResultTriangleList.Remove(tri); }
            if (ResultTriangleList.Count > 10) { ResultTriangleList.RemoveAt(0); }
            ResultTriangleList.Add(tri);
        }
        /////////////////////////////////////////////////////
        // Internal subroutines
        /////////////////////////////////////////////////////

        /// <summary>
        /// (Internaler Vorgang)
        /// </summary>
        public void SetInternalTriangulation(TriangulationNeighbourTool tricon, GeoExtents extents, int segcount, bool addUnusedTriangles)
        {
            InternalTriangulationTool = tricon;
            ResultTriangleList.Clear();
            {
                SearchData = new FastTriangleCutToolNeighbourTriangle();
                List<TriangulationNeighbourTool.NeighbourTriangle> intri = InternalTriangulationTool.NeighbourTriangleList;
                SearchData.CreateSearchData(intri, extents);
            }
        }

        /// <summary>
        /// Discards the height and the triangle, but LastResultTriangle is still updated by the
        /// full call.
        /// </summary>
        public bool PerformCutAPoint(InterfacePointBase cutpoint, bool loadUnusedTriangles = false)
        {
            double zheight = 0.0;
            TriangulationNeighbourTool.NeighbourTriangle cutri; //Dummy
            if (PerformCutAPoint(cutpoint, out zheight, out cutri, loadUnusedTriangles))
            {
                return true;
            }
            return false;
        }
        public bool PerformCutAtPoint(InterfacePointBase cutpoint, out double zheight)
        {
            zheight = 0.0;
            TriangulationNeighbourTool.NeighbourTriangle cutri; //Dummy
            if (PerformCutAPoint(cutpoint, out zheight, out cutri))
            {
                return true;
            }
            return false;
        }
        public bool PerformCutAPoint(InterfacePointBase cutpoint, out double zheight, out TriangulationNeighbourTool.NeighbourTriangle cutri, bool loadUnusedTriangles = false)
        {
            bool result = false;
            zheight = 0.0;
            cutri = null;
            // Cached triangles are tried newest first. A hit returns at once without
            // PushLastTriangle, so cache hits do not refresh the list order.
            if (ResultTriangleList.Count > 0)
            {
                for (int i = ResultTriangleList.Count - 1; i >= 0; i--)
                {
                    if (SearchData.PerformCutAPoint(ResultTriangleList[i], cutpoint, out zheight))
                    {
                        LastResultTriangle = SearchData.ResultTriangle;
                        cutri = LastResultTriangle;
                        return true;
                    }
                }
            }
            // Cleared before the index search so that on a miss both LastResultTriangle and cutri
            // are null.
            LastResultTriangle = null;
            if (SearchData.PerformCutAPoint(cutpoint, loadUnusedTriangles, out zheight))
            {
                LastResultTriangle = SearchData.ResultTriangle;
                PushLastTriangle(LastResultTriangle);
                cutri = LastResultTriangle;
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Scans every edge of every hull except those in edgesToIgnore. It keeps the crossing
        /// nearest linepa and, separately, the on-line hull vertex nearest linepa. Returns true
        /// when a vertex or a triangle beside a crossed edge was found.
        /// </summary>
        public bool PerformCutAtHulls(InterfacePointBase linepa, InterfacePointBase linepe, List<TriangulationSearchTool.SelectedEntityBase> edgesToIgnore = null)
        {
            bool result = false;
            LastResultTriangle = null;
            LastCutEdge = null;
            LastResultVertex = null;
            TriangulationNeighbourTool.NeighbourTriangle WorkTriangle = null;
            TriangulationNeighbourTool.NeighbourEdge WorkEdge = null;
            TriangulationPoint WorkVertex = null;

            double mindist = double.MaxValue;
            double vertexmindist = double.MaxValue;
            double dist;
            GeoPoint meeppoint = new GeoPoint();
            // basesearchline keeps the input points for the exact intersection test; searchline
            // copies them with Z forced to 0, so the collinearity test compares plan positions
            // only.
            Edge basesearchline = new Edge(new Point(linepa), new Point(linepe));
            Edge searchline = new Edge();
            searchline.StartPoint.X = basesearchline.StartPoint.X;
            searchline.StartPoint.Y = basesearchline.StartPoint.Y;
            searchline.StartPoint.Z = 0.0;
            searchline.EndPoint.X = basesearchline.EndPoint.X;
            searchline.EndPoint.Y = basesearchline.EndPoint.Y;
            searchline.EndPoint.Z = 0.0;
            foreach (TriangulationNeighbourTool.HullData chull in InternalTriangulationTool.OwnHullData.ListOfHulls)
            {
                foreach (TriangulationNeighbourTool.HullEdgeAligned edge in chull.HullEdges)
                {
                    bool istestable = true;
                    // An edge is skipped when it is one of the three edges of a selected triangle
                    // or equals a selected edge, compared with ==. The first match ends the loop.
                    if (edgesToIgnore != null)
                    {
                        for (int i = edgesToIgnore.Count - 1; i >= 0; i--)
                        {
                            TriangulationSearchTool.SelectedEntityBase ent = edgesToIgnore[i];
                            if (ent is TriangulationSearchTool.SelectedTriangle)
                            {
                                TriangulationSearchTool.SelectedTriangle selEnt = (TriangulationSearchTool.SelectedTriangle)ent;
                                if (edge.OriginalEdge == selEnt.Triangle.EdgeT1) { istestable = false; break; }
                                if (edge.OriginalEdge == selEnt.Triangle.EdgeT2) { istestable = false; break; }
                                if (edge.OriginalEdge == selEnt.Triangle.EdgeT3) { istestable = false; break; }
                            }
                            if (ent is TriangulationSearchTool.SelectedEdge)
                            {
                                TriangulationSearchTool.SelectedEdge selEdge = (TriangulationSearchTool.SelectedEdge)ent;
                                if (edge.OriginalEdge == selEdge.Edge) { istestable = false; break; }
                            }

                        }
                    }
                    if (istestable)
                    {
                        // For result 2 the candidate distance is that of the edge's nearer
                        // endpoint to linepa. For result 1 it is the distance to the crossing
                        // point from GetMeetPoint.
                        double hittype = Predicate.IntersectsExact(edge.OriginalEdge, basesearchline);
                        if (hittype == 2)
                        {
                            bool aftest = false;
                            {
                                dist = GeoTool.Get().PointDistance(linepa, edge.StartPoint);
                                if (dist < mindist)
                                {
                                    mindist = dist;
                                    aftest = true;
                                    LastCutPoint.set(edge.StartPoint);
                                }
                                dist = GeoTool.Get().PointDistance(linepa, edge.EndPoint);
                                if (dist < mindist)
                                {
                                    mindist = dist;
                                    aftest = true;
                                    LastCutPoint.set(edge.EndPoint);
                                }
                            }
                            // When an endpoint improved mindist, the triangle on the NeighbourONE
                            // side is taken, and NeighbourTWO only when NeighbourONE is null.
                            if (aftest)
                            {
                                if (edge.OriginalEdge.NeighbourONE != null)
                                {
                                    WorkTriangle = edge.OriginalEdge.NeighbourONE;
                                    WorkEdge = edge.OriginalEdge;
                                }
                                else
                                {
                                    if (edge.OriginalEdge.NeighbourTWO != null)
                                    {
                                        WorkTriangle = edge.OriginalEdge.NeighbourTWO;
                                        WorkEdge = edge.OriginalEdge;
                                    }
                                }
                            }
                        }
                        else if (hittype == 1)
                        {
                            GeoTool.MeetPointDef hexeffinminus1 = GeoTool.Get().GetMeetPoint(linepa, linepe, edge.StartPoint, edge.EndPoint, ref meeppoint);
                            // Only MeetAbsolute and MeetRelative count as a crossing; any other
                            // meet result gives this edge no crossing candidate.
                            if ((hexeffinminus1 == GeoTool.MeetPointDef.MeetAbsolute) || (hexeffinminus1 == GeoTool.MeetPointDef.MeetRelative))
                            {
                                dist = GeoTool.Get().PointDistance(linepa, meeppoint);
                                if (dist < mindist)
                                {
                                    mindist = dist;
                                    if (edge.OriginalEdge.NeighbourONE != null)
                                    {
                                        WorkTriangle = edge.OriginalEdge.NeighbourONE;
                                        WorkEdge = edge.OriginalEdge;
                                    }
                                    else
                                    {
                                        if (edge.OriginalEdge.NeighbourTWO != null)
                                        {
                                            WorkTriangle = edge.OriginalEdge.NeighbourTWO;
                                            WorkEdge = edge.OriginalEdge;
                                        }
                                    }
                                    LastCutPoint.set(meeppoint);
                                }
                            }
                        }
                        // This test runs for every testable edge, whatever the hit type. The
                        // collinear endpoint nearest linepa in plan wins.
                        Point eps = new Point(edge.OriginalEdge.StartPoint.X, edge.OriginalEdge.StartPoint.Y, 0.0);
                        Point epe = new Point(edge.OriginalEdge.EndPoint.X, edge.OriginalEdge.EndPoint.Y, 0.0);
                        if (searchline.IsCollinearTo(eps))
                        {
                            double vdist = GeoTool.Get().CoordDistance2D(linepa.X, linepa.Y, eps.X, eps.Y);
                            if (vdist < vertexmindist)
                            {
                                vertexmindist = vdist;
                                WorkVertex = (TriangulationPoint)edge.OriginalEdge.StartPoint;
                            }
                        }
                        if (searchline.IsCollinearTo(epe))
                        {
                            double vdist = GeoTool.Get().CoordDistance2D(linepa.X, linepa.Y, epe.X, epe.Y);
                            if (vdist < vertexmindist)
                            {
                                vertexmindist = vdist;
                                WorkVertex = (TriangulationPoint)edge.OriginalEdge.EndPoint;
                            }
                        }
                    }
                }
            }
            // A vertex hit that is not farther than the nearest crossing returns without a
            // triangle, and the cache is not updated.
            if (WorkVertex != null && vertexmindist <= mindist)
            {
                LastResultVertex = WorkVertex;
                result = true;
            }
            else
            {
                // With no collinear vertex, or one farther than the crossing (vertex at 3.0,
                // crossing at 2.5), the triangle beside the nearest crossed edge is reported and
                // pushed into the recent list. When no crossing was found, mindist stays at
                // double.MaxValue, so any collinear vertex wins above.
                if (WorkTriangle != null)
                {
                    LastResultTriangle = WorkTriangle;
                    LastCutEdge = WorkEdge;
                    PushLastTriangle(LastResultTriangle);
                    result = true;
                }
            }
            return result;
        }

    }
}
