/*
 * Finds which triangle of a mesh lies under a given XY point and returns the Z height interpolated
 * on that triangle. One of the CreateSearchData overloads must run first, because it builds the
 * bounds octree that AddSearchObject, RemoveSearchObject and the tree-based PerformCutAPoint use.
 * The tree indexes each triangle under a slightly enlarged 2D box at Z = 0. A query collects the
 * triangles whose boxes hold the point, then confirms a hit with an exact in-triangle test. Each
 * PerformCutAPoint call overwrites ResultTriangle with the hit, or with null.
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
using System.Collections.ObjectModel;
using System.Linq;
using Point = Octree.Point;

namespace solvino.evmeTro
{
    public class FastTriangleCutAtPointTool
    {
        /// <summary>
        /// Null until a CreateSearchData overload runs, and each later call replaces it, which
        /// drops any triangles added before.
        /// </summary>
        public BoundsOctree<Triangle> SearchTree;
        public Triangle ResultTriangle;

        public FastTriangleCutAtPointTool()
        {
        }

        public void CreateSearchData(TriangulationNeighbourTool nbtool, GeoExtents extents)
        {
            var triExtents = new GeoExtents();
            // The +1 keeps the octree size positive when the extents are a single point or a line;
            // for a 50 by 30 extent, dist is 51.
            var dist = Math.Max(extents.GetWidth(), extents.GetHeight()) + 1;
            // The third argument is dist / 100 here but dist / 1000 in the list overload, so the
            // two overloads build trees with different settings.
            SearchTree = new BoundsOctree<Triangle>(dist, new Point(extents.CenterPoint.X, extents.CenterPoint.Y, 0), dist / 100, 1.2);

            foreach (TriangulationNeighbourTool.NeighbourTriangle tri in nbtool.NeighbourTriangleList)
            {
                // Only triangles flagged as currently used are indexed, so a flagged-off triangle
                // can never be returned by a tree query.
                if (tri.IsCurrentlyUsedTriangle == true)
                {
                    // The same extents object is reused for every triangle, so it is reset before
                    // each one; otherwise the boxes would grow to cover all earlier triangles.
                    triExtents.Init();
                    tri.Original.GetGeoExtents(triExtents);
                    // The box grows by a tenth of its larger side, for example by 2 for a 20 by 10
                    // triangle, so points on or near the edges still collide with it.
                    triExtents.ExtendByOffset(Math.Max(triExtents.GetWidth(), triExtents.GetHeight()) / 10);

                    BoundingBox bb = default(BoundingBox);
                    bb.SetMinMax(new Point(triExtents.MinPoint.X, triExtents.MinPoint.Y, 0), new Point(triExtents.MaxPoint.X, triExtents.MaxPoint.Y, 0));
                    SearchTree.Add(tri.Original, bb);
                }
            }
        }

        public void CreateSearchData(ReadOnlyCollection<Triangle> trilist, GeoExtents extents)
        {
            var triExtents = new GeoExtents();
            var dist = Math.Max(extents.GetWidth(), extents.GetHeight()) + 1;
            SearchTree = new BoundsOctree<Triangle>(dist, new Point(extents.CenterPoint.X, extents.CenterPoint.Y, 0), dist / 1000, 1.2);

            foreach (Triangle tri in trilist)
            {
                if (tri.IsCurrentlyUsedTriangle == true)
                {
                    triExtents.Init();
                    tri.GetGeoExtents(triExtents);
                    triExtents.ExtendByOffset(Math.Max(triExtents.GetWidth(), triExtents.GetHeight()) / 10);

                    BoundingBox bb = default(BoundingBox);
                    bb.SetMinMax(new Point(triExtents.MinPoint.X, triExtents.MinPoint.Y, 0), new Point(triExtents.MaxPoint.X, triExtents.MaxPoint.Y, 0));
                    SearchTree.Add(tri, bb);
                }
            }
        }

        /// <summary>
        /// Unlike CreateSearchData, this adds the triangle whatever its used flag is.
        /// </summary>
        public void AddSearchObject(Triangle tri)
        {
            var triExtents = new GeoExtents();
            tri.GetGeoExtents(triExtents);
            triExtents.ExtendByOffset(Math.Max(triExtents.GetWidth(), triExtents.GetHeight()) / 10);

            BoundingBox bb = default(BoundingBox);
            bb.SetMinMax(new Point(triExtents.MinPoint.X, triExtents.MinPoint.Y, 0), new Point(triExtents.MaxPoint.X, triExtents.MaxPoint.Y, 0));
            SearchTree.Add(tri, bb);
        }

        public void RemoveSearchObject(Triangle tri)
        {
            var c = SearchTree.Remove(tri);
        }

        public bool PerformCutAPoint(InterfacePointBase cutpoint, out double zvalue)
        {
            ResultTriangle = null;
            zvalue = double.MinValue;
            BoundingBox bb = default(BoundingBox);
            // A zero-size box at the query point, so GetColliding returns every triangle whose
            // enlarged box contains it.
            bb.SetMinMax(new Point(cutpoint.X, cutpoint.Y, 0), new Point(cutpoint.X, cutpoint.Y, 0));

            var l = new List<Triangle>();
            SearchTree.GetColliding(l, bb);
            if (l.Count > 0)
            {
                foreach (var tri in l)
                {
                    var actp = new valtenia.VectorGeometry.Point(cutpoint.X, cutpoint.Y, 0);
                    // Candidates come back in octree order, and the first one with a non-negative
                    // exact test wins, so a point on an edge shared by two triangles goes to
                    // whichever comes first.
                    if (Predicate.InTriangle2dArbitraryExact(tri.Vertex1, tri.Vertex2, tri.Vertex3, actp) >= 0)
                    {
                        tri.CutCoordOnTriangle(cutpoint.X, cutpoint.Y, out zvalue);
                        ResultTriangle = tri;
                        return true;
                    }
                }
            }
            // On a miss, zvalue is left at double.MinValue and ResultTriangle at null.
            return false;
        }

        /// <summary>
        /// This overload tests only the given triangle and ignores SearchTree, so it works before
        /// any CreateSearchData call.
        /// </summary>
        public bool PerformCutAPoint(Triangle tri, InterfacePointBase cutpoint, out double zvalue)
        {
            ResultTriangle = null;
            zvalue = double.MinValue;
            var actp = new valtenia.VectorGeometry.Point(cutpoint.X, cutpoint.Y, 0);

            if (Predicate.InTriangle2dArbitraryExact(tri.Vertex1, tri.Vertex2, tri.Vertex3, actp) >= 0)
            {
                tri.CutCoordOnTriangle(cutpoint.X, cutpoint.Y, out zvalue);
                ResultTriangle = tri;
                return true;
            }
            return false;
        }
    }
}
