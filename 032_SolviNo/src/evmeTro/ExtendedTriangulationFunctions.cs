/*
 * Removes very small triangles along the outer and hole borders of a triangulation container, and
 * finds border triangles that tilt too far from horizontal. setData stores the container in a
 * static field that every other method reads, so it must be called first, and all callers share
 * the container that was set last. findBordersTriangles builds a fresh neighbour analysis of that
 * container and pairs each border triangle with its border edge. removeSmallTriangelsOnBorder
 * collapses short border edges through MergeWithNeighbour and then purges unused triangles and
 * vertices. findSteepTriangles tests the same pairs against a slope limit.
 */
using System;

namespace evmeTro
{
    using System.Collections.Generic;
    using valtenia.VectorGeometry;
    using GeometrieManager;
    using solvino;
    using galnono;
    using zalroRia;

    public static class TC_SmallBorderTriangles
    {
        /// <summary>
        /// Shared by every call in the process and null until setData runs; any method that reads
        /// it before then throws a NullReferenceException.
        /// </summary>
        private static TriangulationContainer _Container;

        /// <summary>
        /// sets container for later directly processes
        /// </summary>
        /// <param name="ContainerTest">triangulation container</param>
        public static void setData(TriangulationContainer ContainerTest)
        {
            _Container = ContainerTest;
        }
        /// <summary>
        /// tries to remove small triangles on the border
        /// </summary>
        /// <returns>number of removed triangles</returns>
        public static int removeSmallTriangelsOnBorder()
        {
            // The count is taken before any change so the return value is the number of triangles
            // dropped, e.g. 240 before and 236 after gives 4.
            int currentTriangles = _Container.GetCompleteTriangleList().Count;

            Dictionary<TriangulationNeighbourTool.NeighbourTriangle, borderBuffer> dictAll = new Dictionary<TriangulationNeighbourTool.NeighbourTriangle, borderBuffer>();
            /*find small triangles in global search mode*/

            foreach (var b in findBordersTriangles())
            {
                // Only border edges shorter than 0.003 count. A triangle with two such edges keeps
                // the first one found.
                if (b.borderEdge.Length < 0.003 && !dictAll.ContainsKey(b.borderTri))
                {
                    dictAll.Add(b.borderTri, b);
                }
            }

            // Each selected triangle is merged in turn. The dictionary is passed along only so
            // MergeWithNeighbour can tell whether a neighbour is itself one of the small
            // triangles.
            foreach (var bTri in dictAll.Values)
            {
                MergeWithNeighbour(bTri, ref dictAll);
            }

            // Merging only flags triangles as unused, so the triangle count drops only through
            // these two removal calls.
            _Container.GetStandardSolidgroup().RemoveUnusedTriangles();
            _Container.RemoveUnusedVertices();

            return currentTriangles - _Container.GetCompleteTriangleList().Count;
        }

        /// <summary>
        /// internal work for MergeWithNeighbour
        /// </summary>
        /// <param name="boBuff">border buffer containg small tri and border edge</param>
        /// <param name="smallTriDict">Dictionary containing found small triangles</param>
        private static void MergeWithNeighbour(borderBuffer boBuff, ref Dictionary<TriangulationNeighbourTool.NeighbourTriangle, borderBuffer> smallTriDict)
        {

            // Collapses the short border edge to one point: a neighbour touching one end of the
            // edge, but not the edge itself, has that end replaced by the other end, and the small
            // triangle is then dropped.
            TriangulationNeighbourTool.NeighbourTriangle current = boBuff.borderTri;
            TriangulationNeighbourTool.NeighbourTriangle neigh = null;
            TriangulationNeighbourTool.NeighbourTriangle neigh_sec = null;
            bool order = true;


            // The neighbour at the start point is tried first, with order staying true so that the
            // start point is replaced. If there is none, the end point's neighbour is used and
            // order becomes false, so the end point is replaced instead.
            neigh = current.GetConnectedTriangle(boBuff.borderEdge.StartPoint, boBuff.borderEdge);

            if (neigh == null)
            {
                neigh = current.GetConnectedTriangle(boBuff.borderEdge.EndPoint, boBuff.borderEdge);
                order = false;
            }
            else
            {
                // neigh_sec is the neighbour at the opposite end, handed to
                // replacePointInNeighbours together with the current triangle.
                neigh_sec = current.GetConnectedTriangle(boBuff.borderEdge.EndPoint, boBuff.borderEdge);
            }

            // No neighbour at either end of the edge, so the triangle is left untouched and stays
            // in use.
            if (neigh == null)
            {
                return;
            }

            if (smallTriDict.ContainsKey(neigh))  //Error condition small Triangle is a neighbour of current tri Point collides with it
            {
                // Swaps roles so that the end-point neighbour is used and the end point is
                // replaced. That neighbour may be null, which the next check catches.
                neigh = current.GetConnectedTriangle(boBuff.borderEdge.EndPoint, boBuff.borderEdge);
                neigh_sec = current.GetConnectedTriangle(boBuff.borderEdge.StartPoint, boBuff.borderEdge);
                order = false;
            }

            if (neigh == null)
            {
                return;
            }

            if (order)  /*allways tries to merge-with the end Point => if no merge possible retry with start Point*/
            {
                if (!neigh.replacePointInNeighbours(boBuff.borderEdge.StartPoint, boBuff.borderEdge.EndPoint, current, neigh_sec))
                {
                    // A failed replacement is reported at the border edge's end point, but the
                    // triangle is still flagged unused below.
                    solvino.GARVOTOR_errorList._Instance.addError2D(Ressources.FileFilter.Comp3DErrorNeighbourLogicError, new GeoPoint(boBuff.borderEdge.EndPoint), solvino.ISL_ErrorTyp.Fehler);
                }
            }
            else
            {
                if (!neigh.replacePointInNeighbours(boBuff.borderEdge.EndPoint, boBuff.borderEdge.StartPoint, current, neigh_sec))
                {
                    solvino.GARVOTOR_errorList._Instance.addError2D(Ressources.FileFilter.Comp3DErrorNeighbourLogicError, new GeoPoint(boBuff.borderEdge.EndPoint), solvino.ISL_ErrorTyp.Fehler);
                }
            }

            // Reached on both the successful path and the reported path, so the later
            // RemoveUnusedTriangles call drops this triangle either way.
            current.Original.IsCurrentlyUsedTriangle = false;
        }
        /// <summary>
        /// Returns true when no border triangle's normal makes an angle above refAngleRAD with +Z.
        /// Each offending triangle is appended to errorTriList once for every border edge it lies
        /// on, so a corner triangle can appear twice. For a limit of 0.5 rad, a normal 0.6 rad off
        /// vertical is listed.
        /// </summary>
        public static bool findSteepTriangles(ref List<TriangulationNeighbourTool.NeighbourTriangle> errorTriList, double refAngleRAD)
        {
            bool noError = true;

            var bList = findBordersTriangles();
            Vector3d flatNorm = new Vector3d(0.0, 0.0, 1.0);
            Vector3d testNorm;
            foreach (borderBuffer bord in bList)
            {
                testNorm = bord.borderTri.Original.NormalVector.Normalize();
                if (Vector3d.Angle(flatNorm, testNorm) > refAngleRAD)
                {
                    errorTriList.Add(bord.borderTri);
                    noError = false;
                }
            }


            //if no error return no error
            return noError;
        }

        /// <summary>
        /// find triangle on the border, includes also triangels on holes
        /// </summary>
        /// <returns>List of border triagles</returns>
        private static List<borderBuffer> findBordersTriangles()
        {

            // Each border edge adds one entry per non-null neighbour that has an Original
            // triangle, so a triangle touching two border edges yields two entries.
            List<borderBuffer> retList = new List<borderBuffer>();

            // A new neighbour tool is built from _Container on every call, so the result reflects
            // the container as it is at that moment.
            TriangulationNeighbourTool tntTester = new TriangulationNeighbourTool();
            tntTester.SetData(_Container);

            foreach (var edge in tntTester.ListOfNeighbourEdges)
            {
                if (edge.IsBorderEdge())
                {
                    if (edge.NeighbourONE != null)
                    {
                        if (edge.NeighbourONE.Original != null)
                        {
                            borderBuffer bb = new borderBuffer(edge.NeighbourONE, edge);
                            retList.Add(bb);
                        }
                    }

                    if (edge.NeighbourTWO != null)
                    {
                        if (edge.NeighbourTWO.Original != null)
                        {
                            borderBuffer bb = new borderBuffer(edge.NeighbourTWO, edge);
                            retList.Add(bb);
                        }
                    }
                }


            }


            return retList;
        }
    }
    /// <summary>
    /// Pairs a border triangle with the border edge that puts it on the border. The same triangle
    /// can appear in several buffers, each with a different edge.
    /// </summary>
    public class borderBuffer
    {
        public TriangulationNeighbourTool.NeighbourTriangle borderTri;
        public TriangulationNeighbourTool.NeighbourEdge borderEdge;
        public borderBuffer(TriangulationNeighbourTool.NeighbourTriangle tri, TriangulationNeighbourTool.NeighbourEdge edge)
        {
            this.borderEdge = edge;
            this.borderTri = tri;
        }
    }
}
