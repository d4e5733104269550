/*
 * Locates the neighbour-tool triangle that lies under an XY point and interpolates its Z height,
 * working the same way as the plain triangle cut tool. The octree stores NeighbourTriangle
 * wrappers, while boxes, the exact containment test and the Z interpolation all use each wrapper's
 * Original triangle. Unlike the plain tool, every wrapper is indexed whatever its used flag, and
 * the flag is checked only at query time. A caller can also ask for unused triangles through
 * findUnusedTriangle. A CreateSearchData overload must run before any tree-based call, and each
 * query resets ResultTriangle.
 */
using valtenia.ComputationalGeometry;
using valtenia.VectorGeometry;
using GeometrieManager;
using drareTra;
using solsaBex;
using zalroRia;
using Octree;
using System;
using System.Collections.Generic;
using System.Linq;
using Point = Octree.Point;

namespace solvino.evmeTro
{
    public class FastTriangleCutToolNeighbourTriangle
    {
        /// <summary>
        /// Null until a CreateSearchData overload runs; each call replaces the whole tree.
        /// </summary>
        public BoundsOctree<TriangulationNeighbourTool.NeighbourTriangle> SearchTree;
        public TriangulationNeighbourTool.NeighbourTriangle ResultTriangle;

        public FastTriangleCutToolNeighbourTriangle()
        {
        }

        public void CreateSearchData(TriangulationNeighbourTool nbtool, GeoExtents extents)
        {
            var triExtents = new GeoExtents();
            // For an extent of 120 by 80, dist is 121; the +1 keeps the size positive for
            // degenerate extents.
            var dist = Math.Max(extents.GetWidth(), extents.GetHeight()) + 1;
            SearchTree = new BoundsOctree<TriangulationNeighbourTool.NeighbourTriangle>(dist, new Point(extents.CenterPoint.X, extents.CenterPoint.Y, 0), dist / 100, 1.2);

            // No used-flag filter here: used and unused triangles both go into the tree, so
            // changing a flag later needs no rebuild.
            foreach (TriangulationNeighbourTool.NeighbourTriangle tri in nbtool.NeighbourTriangleList)
            {
                // The extents object is shared across iterations and is reset before each
                // triangle's box is computed.
                triExtents.Init();
                tri.Original.GetGeoExtents(triExtents);
                // Grows the box by a tenth of its larger side, for example by 1.5 for a 15 by 6
                // triangle, so edge and vertex points still collide.
                triExtents.ExtendByOffset(Math.Max(triExtents.GetWidth(), triExtents.GetHeight()) / 10);

                BoundingBox bb = default(BoundingBox);
                bb.SetMinMax(new Point(triExtents.MinPoint.X, triExtents.MinPoint.Y, 0), new Point(triExtents.MaxPoint.X, triExtents.MaxPoint.Y, 0));
                SearchTree.Add(tri, bb);
            }
        }

        public void CreateSearchData(List<TriangulationNeighbourTool.NeighbourTriangle> trilist, GeoExtents extents)
        {
            var triExtents = new GeoExtents();
            var dist = Math.Max(extents.GetWidth(), extents.GetHeight()) + 1;
            // Same as the other overload, except that the third octree argument is dist / 1000
            // instead of dist / 100.
            SearchTree = new BoundsOctree<TriangulationNeighbourTool.NeighbourTriangle>(dist, new Point(extents.CenterPoint.X, extents.CenterPoint.Y, 0), dist / 1000, 1.2);

            foreach (TriangulationNeighbourTool.NeighbourTriangle tri in trilist)
            {
                triExtents.Init();
                tri.Original.GetGeoExtents(triExtents);
                triExtents.ExtendByOffset(Math.Max(triExtents.GetWidth(), triExtents.GetHeight()) / 10);

                BoundingBox bb = default(BoundingBox);
                bb.SetMinMax(new Point(triExtents.MinPoint.X, triExtents.MinPoint.Y, 0), new Point(triExtents.MaxPoint.X, triExtents.MaxPoint.Y, 0));
                SearchTree.Add(tri, bb);
            }
        }

        /// <summary>
        /// Wrappers added here use the same enlarged-box rule, so they can be found exactly like
        /// those inserted by CreateSearchData.
        /// </summary>
        public void AddSearchObject(TriangulationNeighbourTool.NeighbourTriangle tri)
        {
            var triExtents = new GeoExtents();
            tri.Original.GetGeoExtents(triExtents);
            triExtents.ExtendByOffset(Math.Max(triExtents.GetWidth(), triExtents.GetHeight()) / 10);

            BoundingBox bb = default(BoundingBox);
            bb.SetMinMax(new Point(triExtents.MinPoint.X, triExtents.MinPoint.Y, 0), new Point(triExtents.MaxPoint.X, triExtents.MaxPoint.Y, 0));
            SearchTree.Add(tri, bb);
        }

        public void RemoveSearchObject(TriangulationNeighbourTool.NeighbourTriangle tri)
        {
            SearchTree.Remove(tri);
        }

        public bool PerformCutAPoint(InterfacePointBase cutpoint, bool findUnusedTriangle, out double zvalue)
        {
            ResultTriangle = null;
            zvalue = double.MinValue;
            BoundingBox bb = default(BoundingBox);
            // A degenerate box at the query point, so only triangles whose enlarged boxes contain
            // the point are returned.
            bb.SetMinMax(new Point(cutpoint.X, cutpoint.Y, 0), new Point(cutpoint.X, cutpoint.Y, 0));

            var l = new List<TriangulationNeighbourTool.NeighbourTriangle>();
            SearchTree.GetColliding(l, bb);
            if (l.Count > 0)
            {
                foreach (var tri in l)
                {
                    // Unused triangles are skipped unless findUnusedTriangle is true, in which
                    // case every candidate is tested.
                    if (tri.IsCurrentlyUsedTriangle == true || findUnusedTriangle == true)
                    {
                        var actp = new valtenia.VectorGeometry.Point(cutpoint.X, cutpoint.Y, 0);
                        // The first candidate with a non-negative exact test is taken, and its Z
                        // value is interpolated at the query XY.
                        if (Predicate.InTriangle2dArbitraryExact(tri.Original.Vertex1, tri.Original.Vertex2, tri.Original.Vertex3, actp) >= 0)
                        {
                            tri.Original.CutCoordOnTriangle(cutpoint.X, cutpoint.Y, out zvalue);
                            ResultTriangle = tri;
                            return true;
                        }
                    }
                }
            }
            // On a miss, zvalue stays double.MinValue and ResultTriangle stays null.
            return false;
        }

        /// <summary>
        /// Tests only the given wrapper, ignoring both the tree and the used flag.
        /// </summary>
        public bool PerformCutAPoint(TriangulationNeighbourTool.NeighbourTriangle tri, InterfacePointBase cutpoint, out double zvalue)
        {
            ResultTriangle = null;
            zvalue = double.MinValue;
            var actp = new valtenia.VectorGeometry.Point(cutpoint.X, cutpoint.Y, 0);

            if (Predicate.InTriangle2dArbitraryExact(tri.Original.Vertex1, tri.Original.Vertex2, tri.Original.Vertex3, actp) >= 0)
            {
                tri.Original.CutCoordOnTriangle(cutpoint.X, cutpoint.Y, out zvalue);
                ResultTriangle = tri;
                return true;
            }
            return false;
        }
    }
}
