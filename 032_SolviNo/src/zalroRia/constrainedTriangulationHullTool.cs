/*
 * Decides which triangles of a triangle group are kept by grouping closed hulls into nested sets
 * and testing each triangle's center against them. SetData loads the hulls, either from a
 * constrained triangulation's user-defined ClosedHull edges or from a neighbour tool's hull list,
 * and replaces the triangle group. PerformComplete sorts the hulls by area, groups each largest
 * remaining hull with every hull lying inside it, marks triangles unused according to the
 * containing hulls, and deletes those triangles. The static PerformWithGroupAndHull applies the
 * same test with one group the caller supplies. Hull and group lists are cleared only by a SetData
 * call with a non-null source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using valtenia.VectorGeometry;
using solsaBex;
using GeometrieManager;
using ralvelin;

namespace zalroRia
{
    public class constrainedTriangulationHullTool
    {
        /// <summary>
        /// Set only by the constrained overload of SetData and set to null by the other, so
        /// PerformRemoveAllDefinedHulls, which dereferences it, needs the constrained overload.
        /// </summary>
        public constrainedTriangulationContainer triangulationContainer;

        public TriangulationNeighbourTool triangulationNeighbourtool;

        /// <summary>
        /// Holds exactly one group after either SetData call; triangles are removed from these
        /// groups in place.
        /// </summary>
        public List<TriangleGroup> triGroupList = new List<TriangleGroup>();

        /// <summary>
        /// Every loaded hull; PerformCreateCalculationDataComplete reorders it by descending area
        /// and marks entries as grouped.
        /// </summary>
        public List<hullEntry> hullEntryList = new List<hullEntry>();

        /// <summary>
        /// Within each group, entry 0 is the enclosing hull and later entries lie inside it, in
        /// descending area order.
        /// </summary>
        public List<hullGroupEntry> hullGroupList = new List<hullGroupEntry>();

        public constrainedTriangulationHullTool()
        {
            return;
        }

        /// <summary>
        /// Keeps only edges of kind ClosedHull; every other user-defined edge is ignored.
        /// </summary>
        public void SetData(constrainedTriangulationContainer tricont, TriangleGroup trigroup)
        {
            this.triangulationContainer = tricont;
            this.triangulationNeighbourtool = null;
            this.triGroupList.Clear();
            this.triGroupList.Add(trigroup);

            // With a null container the old hull and group lists stay, although the triangle group
            // is still replaced.
            if (this.triangulationContainer != null)
            {
                this.hullEntryList.Clear();
                this.hullGroupList.Clear();
                foreach (constrainedTriangulationEdge edge in this.triangulationContainer.UserDefinedEdges)
                {
                    if (edge.EdgeKind == constrainedTriangulationEdge.EdgeKindDefinition.ClosedHull)
                    {
                        hullEntry hullentry = new hullEntry(edge);
                        this.hullEntryList.Add(hullentry);
                    }
                }
            }

            return;
        }

        /// <summary>
        /// Turns every hull of the neighbour tool into an entry, with no filtering by kind.
        /// </summary>
        public void SetData(TriangulationNeighbourTool nbtool, TriangleGroup trigroup)
        {
            this.triangulationNeighbourtool = nbtool;
            this.triangulationContainer = null;
            this.triGroupList.Clear();
            this.triGroupList.Add(trigroup);

            if (this.triangulationNeighbourtool != null)
            {


                this.hullEntryList.Clear();
                this.hullGroupList.Clear();
                foreach (TriangulationNeighbourTool.HullData hk in this.triangulationNeighbourtool.OwnHullData.ListOfHulls)
                {
                    hullEntry hullentry = new hullEntry(hk);
                    this.hullEntryList.Add(hullentry);
                }
            }
            return;
        }

        public void SetBorderEdgeTypeAndTriangleConnection()
        {
            foreach (hullGroupEntry groupEntry in hullGroupList)
            {
                groupEntry.SetBorderEdgeTypeAndTriangleConnection();
            }
            return;
        }

        /// <summary>
        /// The order matters: groups must exist before triangles are tested, because
        /// PerformWithTriangle reads hullGroupList.
        /// </summary>
        public void PerformComplete()
        {
            this.PerformCreateCalculationDataComplete();
            foreach (TriangleGroup trigroup in this.triGroupList)
            {
                PerformWithGroup(trigroup);
            }
            this.RecreateUserDefinedHulls();
            return;
        }

        private void PerformWithGroup(TriangleGroup trigroup)
        {
            foreach (Triangle tri in trigroup.Triangles)
            {
                PerformWithTriangle(tri);
            }

            // Removal runs in a separate backward pass, so removing one triangle never shifts an
            // index that is still to be visited.
            for (int i = trigroup.Count - 1; i >= 0; i--)
            {
                if (!trigroup.GetTriangleAt(i).IsCurrentlyUsedTriangle)
                {
                    trigroup.RemoveTriangleAt(i);
                }
            }
            this.RecreateUserDefinedHulls();
            return;
        }

        private void RecreateUserDefinedHulls()
        {
            return;
        }

        /// <summary>
        /// Deletes every ClosedHull edge from the internal edge list the container returns and
        /// counts them. The backward loop keeps RemoveAt from skipping the element that slides into
        /// the freed slot.
        /// </summary>
        public int PerformRemoveAllDefinedHulls()
        {
            int removeCount = 0;
            List<constrainedTriangulationEdge> internalEdges = this.triangulationContainer.InternalEdgeData.GetInternalEdgeList();
            for (int i = internalEdges.Count - 1; i >= 0; i--)
            {
                if (internalEdges[i].EdgeKind == constrainedTriangulationEdge.EdgeKindDefinition.ClosedHull)
                {
                    internalEdges.RemoveAt(i);
                    removeCount++;
                }
            }
            return removeCount;
        }

        /// <summary>
        /// Removes each triangle whose center lies in a sub hull, meaning any entry after index 0,
        /// of any group.
        /// </summary>
        public void PerformRemoveAllSubTriangles()
        {
            foreach (TriangleGroup trigroup in this.triGroupList)
            {
                for (int i = trigroup.Count - 1; i >= 0; i--)
                {
                    Triangle tri = trigroup.GetTriangleAt(i);
                    foreach (hullGroupEntry edgegroup in hullGroupList)
                    {
                        if (edgegroup.CheckInsideSubHull(tri.Center))
                        {
                            trigroup.RemoveTriangleAt(i);
                            // Stops after the first match so index i is not removed a second time
                            // when several groups contain the center.
                            break;
                        }
                    }
                }
            }
            return;
        }

        /// <summary>
        /// True only when the first group's enclosing hull came from a constrained edge of kind
        /// OuterHull. An empty list makes the indexer throw, and a neighbour-tool entry has a null
        /// OriginalEdge; the catch turns both cases into false.
        /// </summary>
        private bool CheckHasOuterHull()
        {
            bool check = false;
            try
            {
                if (this.hullGroupList[0].hullEntryList[0].OriginalEdge.ClosedHullKind == constrainedTriangulationEdge.ClosedHullKindDefinition.OuterHull)
                {
                    check = true;
                }
            } catch (Exception)
            {
            }





            return check;
        }

        private void PerformWithTriangle(Triangle tri)
        {
            if (!tri.IsCurrentlyUsedTriangle)
            {
                return;
            }
            Point center = tri.Center;
            // Despite its name, true here means the triangle stays; only a final false marks it
            // unused.
            bool makeUnused = true;

            // With an outer hull present, a triangle outside every group is dropped; without one
            // it is kept by default.
            if (this.CheckHasOuterHull())
            {
                makeUnused = false;
            }

            // The first group that contains the center decides. For example, a center inside a
            // group's outline and one of its holes gets visibility false, so the triangle is
            // marked unused.
            foreach (hullGroupEntry group in this.hullGroupList)
            {
                bool isVisibleByGroup = true;
                if (group.CheckInsideAndVisible(center, out isVisibleByGroup))
                {
                    makeUnused = isVisibleByGroup;
                    break;
                }
            }
            if (!makeUnused)
            {
                tri.IsCurrentlyUsedTriangle = false;
            }
            return;
        }

        /// <summary>
        /// Each pass seeds a new group with the largest hull not yet grouped, then adds every
        /// ungrouped hull whose vertices all lie inside that seed. Each pass marks at least the
        /// seed, so the loop ends. For areas 100 (outline), 50 (separate) and 10 (hole in the
        /// outline), the sort gives 100, 50, 10, and the groups are {100, 10} and {50}. Only the
        /// seed is tested, so a hull inside a hole also joins the outline's group.
        /// </summary>
        public void PerformCreateCalculationDataComplete()
        {
            this.hullEntryList.Sort();
            while (true)
            {
                hullEntry largestHull = this.GetLargestUnusedHull();
                if (largestHull == null)
                {
                    break;
                }
                else
                {
                    hullGroupEntry groupEntry = new hullGroupEntry();
                    this.hullGroupList.Add(groupEntry);
                    groupEntry.hullEntryList.Add(largestHull);
                    largestHull.IsGroupPart = true;
                    foreach (hullEntry entry in hullEntryList)
                    {
                        if (!entry.IsGroupPart)
                        {
                            if (largestHull.CheckCompleteInside(entry))
                            {
                                entry.IsGroupPart = true;
                                groupEntry.hullEntryList.Add(entry);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Relies on the descending sort: the first ungrouped entry is the largest ungrouped one.
        /// Returns null once all entries are grouped.
        /// </summary>
        private hullEntry GetLargestUnusedHull()
        {
            hullEntry returnEntry = null;
            foreach (hullEntry entry in this.hullEntryList)
            {
                if (!entry.IsGroupPart)
                {
                    returnEntry = entry;
                    break;
                }
            }
            return returnEntry;
        }

        /// <summary>
        /// Unlike PerformWithTriangle, triangles whose center lies outside the given group are
        /// always marked unused, whatever hull kinds are present.
        /// </summary>
        public static void PerformWithGroupAndHull(TriangleGroup trigroup, constrainedTriangulationHullTool.hullGroupEntry edgegroup)
        {
            foreach (Triangle tri in trigroup.Triangles)
            {
                PerformWithTriangleAndGroup(tri, edgegroup);
            }

            for (int i = trigroup.Count - 1; i >= 0; i--)
            {
                if (!trigroup.GetTriangleAt(i).IsCurrentlyUsedTriangle)
                {
                    trigroup.RemoveTriangleAt(i);
                }
            }
            return;
        }

        private static void PerformWithTriangleAndGroup(Triangle tri, hullGroupEntry edgegroup)
        {
            if (!tri.IsCurrentlyUsedTriangle)
            {
                return;
            }


            Point center = tri.Center;
            // Starts at false, so only a center that is inside and visible keeps its triangle.
            bool makeUnused = false;

            bool isVisibleByGroup = true;
            if (edgegroup.CheckInsideAndVisible(center, out isVisibleByGroup))
            {
                makeUnused = isVisibleByGroup;
            }
            if (!makeUnused)
            {
                tri.IsCurrentlyUsedTriangle = false;
            }
            return;
        }


        /// <summary>
        /// One closed hull, built from either a constrained edge or neighbour-tool hull data. Each
        /// constructor sets one source, and the methods check OriginalEdge first.
        /// </summary>
        public class hullEntry : IComparable<hullEntry>
        {
            public constrainedTriangulationEdge OriginalEdge;

            public TriangulationNeighbourTool.HullData OriginalHullData;

            public GeoObjectPolyline EdgePolyline;

            public GeoObjectPolyline3D EdgePolyline3D;

            public GeoToolInside InsideTool;

            public double HullArea;

            /// <summary>
            /// Set while grouping and never reset here. A second
            /// PerformCreateCalculationDataComplete without a new SetData therefore creates no
            /// groups.
            /// </summary>
            public bool IsGroupPart;

            /// <summary>
            /// Set by PerformCreateSubStructure; a root points to itself, so it no longer counts as
            /// orphaned.
            /// </summary>
            public hullEntry HullParent;

            public List<hullEntry> HullChilds = new List<hullEntry>();

            public hullEntry(constrainedTriangulationEdge edge)
            {
                this.OriginalEdge = edge;
                this.CreateCalculationData();
                return;
            }

            public hullEntry(TriangulationNeighbourTool.HullData hull)
            {
                this.OriginalHullData = hull;
                this.CreateCalculationData();
                return;
            }

            public double calculateArea()
            {
                return Math.Abs(this.EdgePolyline.CalculateArea());
            }

            /// <summary>
            /// Builds the 2D outline used for the inside tests and the area, plus a 3D outline. For
            /// hull data, the 2D outline is created with a direction calculation.
            /// </summary>
            public void CreateCalculationData()
            {
                if (this.OriginalEdge != null)
                {
                    this.EdgePolyline = this.OriginalEdge.CreatePolyline2D();
                    this.EdgePolyline3D = this.OriginalEdge.CreatePolyline3D();
                }
                else if (this.OriginalHullData != null)
                {
                    this.EdgePolyline = this.OriginalHullData.CreatePolylineWithDirectionCalculation();
                    this.EdgePolyline3D = this.OriginalHullData.CreatePolyline3D();
                }
                this.InsideTool = new GeoToolInside();
                bool isset = this.InsideTool.SetLine(this.EdgePolyline);
                // The absolute value makes clockwise and counterclockwise outlines sort alike.
                this.HullArea = Math.Abs(this.EdgePolyline.CalculateArea());
                return;
            }

            /// <summary>
            /// The swapped arguments sort in descending order: areas 5, 20 and 10 sort to 20, 10,
            /// 5.
            /// </summary>
            public int CompareTo(hullEntry other)
            {
                return other.HullArea.CompareTo(this.HullArea);
            }

            /// <summary>
            /// Only the other hull's vertices are tested against this hull. An other hull with no
            /// source or no points counts as inside.
            /// </summary>
            public bool CheckCompleteInside(hullEntry other)
            {
                bool isInside = true;
                if (other.OriginalEdge != null)
                {
                    foreach (constrainedTriangulationVertex vertex in other.OriginalEdge.VertexList)
                    {
                        if (!this.InsideTool.CheckPointInside(vertex))
                        {
                            isInside = false;
                            break;
                        }
                    }
                }
                else if (other.OriginalHullData != null)
                {
                    foreach (TriangulationPoint tripoint in other.OriginalHullData.HullPoints)
                    {
                        if (!this.InsideTool.CheckPointInside(tripoint))
                        {
                            isInside = false;
                            break;
                        }
                    }
                }
                return isInside;
            }

            public bool CheckPointInside(InterfacePointBase point)
            {
                return this.InsideTool.CheckPointInside(point);
            }

        }

        /// <summary>
        /// A set of hulls in which entry 0 encloses all the others; its members act as outline and
        /// holes.
        /// </summary>
        public class hullGroupEntry
        {
            public List<hullEntry> hullEntryList = new List<hullEntry>();

            public hullGroupEntry()
            {
                return;
            }

            public double calculateAreaComplete()
            {
                double area = 0;
                foreach (hullEntry entry in this.hullEntryList)
                {
                    area += entry.calculateArea();
                }
                return area;
            }

            /// <summary>
            /// Extends ext by the enclosing hull's points only, and needs that entry to come from
            /// hull data.
            /// </summary>
            public void AddOutlineToExtents(GeoExtents ext)
            {
                if (this.hullEntryList.Count > 0)
                {
                    foreach (TriangulationPoint tripoint in this.hullEntryList.First().OriginalHullData.HullPoints)
                    {
                        ext.ExtendByPoint(tripoint);
                    }
                }
                return;
            }

            /// <summary>
            /// Returns whether any entry contains the point. Visibility comes from the last
            /// containing entry in list order, which in sorted groups is the smallest. A
            /// constrained OuterHull makes the point visible, InnerHull hides it, and other kinds
            /// keep the previous value. For hull data, index 0 makes it visible and later entries
            /// hide it. For example, a point in the outline (0) and a hole (1) returns true with
            /// visibility false.
            /// </summary>
            public bool CheckInsideAndVisible(InterfacePointBase point, out bool isVisibleByGroup)
            {
                bool isinside = false;
                isVisibleByGroup = false;


                // Counts every entry, not only the containing ones, so it equals the list index.
                int cindex = 0;
                foreach (hullEntry entry in this.hullEntryList)
                {
                    if (entry.CheckPointInside(point))
                    {
                        isinside = true;
                        if (entry.OriginalEdge != null)
                        {
                            if (entry.OriginalEdge.ClosedHullKind == constrainedTriangulationEdge.ClosedHullKindDefinition.OuterHull)
                            {
                                isVisibleByGroup = true;
                            }
                            else if (entry.OriginalEdge.ClosedHullKind == constrainedTriangulationEdge.ClosedHullKindDefinition.InnerHull)
                            {
                                isVisibleByGroup = false;
                            }
                        }
                        else if (entry.OriginalHullData != null)
                        {
                            if (cindex == 0)
                            {
                                isVisibleByGroup = true;
                            }
                            else
                            {
                                isVisibleByGroup = false;
                            }
                        }
                    }
                    cindex += 1;
                }
                return isinside;
            }

            /// <summary>
            /// Tests entry 0 only; an empty group throws from the list indexer.
            /// </summary>
            public bool CheckInsideOuterHull(InterfacePointBase point)
            {
                bool isinside = false;
                if (this.hullEntryList[0].CheckPointInside(point))
                {
                    isinside = true;
                }
                return isinside;
            }

            /// <summary>
            /// Starts at index 1, so a group holding just its outline always returns false.
            /// </summary>
            public bool CheckInsideSubHull(InterfacePointBase point)
            {
                bool isinside = false;
                for (int i = 1; i < this.hullEntryList.Count; i++)
                {
                    if (this.hullEntryList[i].CheckPointInside(point))
                    {
                        isinside = true;
                        break;
                    }
                }
                return isinside;
            }

            /// <summary>
            /// The kind follows list position. Entry 0, the outline, gets outer and every later entry gets inner.
            /// Every entry needs OriginalHullData, so groups built from constrained edges do not
            /// fit here.
            /// </summary>
            public void SetBorderEdgeTypeAndTriangleConnection()
            {
                TriangulationNeighbourTool.NeighbourEdge.BorderTypeDefinition borderType = TriangulationNeighbourTool.NeighbourEdge.BorderTypeDefinition.OuterBorderEdge;

                foreach (hullEntry entry in this.hullEntryList)
                {
                    foreach (TriangulationNeighbourTool.HullEdgeAligned hullEdge in entry.OriginalHullData.HullEdges)
                    {
                        hullEdge.OriginalEdge.BorderType = borderType;
                        hullEdge.OriginalEdge.SetTriangleConnectionInfo();
                    }
                    borderType = TriangulationNeighbourTool.NeighbourEdge.BorderTypeDefinition.InnerBorderEdge;
                }
                return;
            }

            /// <summary>
            /// The first orphaned entry, the largest when the list is sorted, becomes the root.
            /// Nothing happens if every entry already has a parent.
            /// </summary>
            public void PerformCreateSubStructure()
            {
                hullEntry largestEntry = this.GetLargestOrphanedHull();
                if (largestEntry != null)
                {
                    // Pointing the root at itself removes it from the orphan search, so it cannot
                    // be attached as its own child.
                    largestEntry.HullParent = largestEntry;
                    this.PerformCreateSubStructure(largestEntry);
                }
                return;
            }

            /// <summary>
            /// Each pass takes the first orphan. If that orphan lies completely inside parententry,
            /// it is attached and its own children are collected recursively before the loop
            /// continues. An orphan that is not inside stays first, so every later pass returns it
            /// again until the cap.
            /// </summary>
            public void PerformCreateSubStructure(hullEntry parententry)
            {
                // Caps the passes: with 3 entries maxcount is 6, and the <= test allows up to 7
                // passes.
                int maxcount = this.hullEntryList.Count * 2;
                int mycount = 0;
                do
                {
                    hullEntry orphanEntry = this.GetLargestOrphanedHull();
                    if (orphanEntry == null)
                    {
                        break;
                    }
                    if (parententry.CheckCompleteInside(orphanEntry))
                    {
                        orphanEntry.HullParent = parententry;
                        parententry.HullChilds.Add(orphanEntry);
                        this.PerformCreateSubStructure(orphanEntry);
                    }
                    mycount++;
                }
                while (mycount <= maxcount);
                return;
            }

            /// <summary>
            /// Returns the first entry without a parent in list order, or null once every entry has
            /// one.
            /// </summary>
            private hullEntry GetLargestOrphanedHull()
            {
                hullEntry returnEntry = null;
                foreach (hullEntry entry in this.hullEntryList)
                {
                    if (entry.HullParent == null)
                    {
                        returnEntry = entry;
                        break;
                    }
                }
                return returnEntry;
            }
        }
    }
}
