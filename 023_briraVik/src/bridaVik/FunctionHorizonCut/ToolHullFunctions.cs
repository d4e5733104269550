/*
 * Pairs up the hulls of two horizons and clips each horizon into sub-horizons, one per matched
 * hull. CreateCorrespondingHorizonsFromHulls first has both horizons compute their hull data and
 * hull kinds. It then fills CorrespondingHorizonList with horizon pairs. If either horizon has
 * fewer than two hulls, it pairs the two whole horizons. Otherwise, for each filled hull of the
 * first horizon, it finds the partner hull in the second and cuts both horizons to them via
 * CreateHorizonFromHull. CheckHullKind classifies hulls by testing triangle centers and reuses
 * HullCheckList between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using valtenia.VectorGeometry;
using zalroRia;
using solsaBex;
using bridaVik.DataStructures;
using GeometrieManager;
using solvino;

namespace bridaVik.FunctionHorizonCut
{
    public class ToolHullFunctions
    {
        /// <summary>
        /// Holds the pairs from the most recent CreateCorrespondingHorizonsFromHulls call. Each
        /// call clears the list before refilling it.
        /// </summary>
        public List<CorrespondingHorizons> CorrespondingHorizonList = new List<CorrespondingHorizons>();

        public class CorrespondingHorizons
        {
            public dgmHorizon horizonONE;
            public dgmHorizon horizonTWO;

            /// <summary>
            /// True only when both horizons hold at least one triangle. Any exception, such as the
            /// NullReferenceException from an unset horizon, is caught and yields false.
            /// </summary>
            public bool HasData()
            {
                try
                {
                    if (horizonONE.InternalTriangulation.GetTriangleCount() > 0)
                    {
                        if (horizonTWO.InternalTriangulation.GetTriangleCount() > 0)
                        {
                            return true;
                        }
                    }
                }
                catch { }
                return false;
            }

            /// <summary>
            /// Requires exactly one hull on each horizon, and those two hulls must pass
            /// CheckIsCorresponding. Unlike HasData, it has no exception guard, so callers check
            /// HasData first.
            /// </summary>
            public bool HasCorrespondingHulls()
            {
                if (horizonONE.InternalTriangulation.InternalHullData.ListOfHulls.Count == 1)
                {
                    if (horizonTWO.InternalTriangulation.InternalHullData.ListOfHulls.Count == 1)
                    {
                        constrainedTriangulationHull hullONE = horizonONE.InternalTriangulation.InternalHullData.ListOfHulls[0];
                        constrainedTriangulationHull hullTWO = horizonTWO.InternalTriangulation.InternalHullData.ListOfHulls[0];
                        if (hullONE.CheckIsCorresponding(hullTWO)) return true;
                    }
                }
                return false;
            }
        }



        /// <summary>
        /// Pairs a hull with an inside tester built from the hull's 2D polyline, so each hull's
        /// polygon is prepared only once per CheckHullKind run.
        /// </summary>
        private class HullKindCheckEntry
        {
            public constrainedTriangulationHull hull;
            public GeoToolInside inside = new GeoToolInside();
        }
        private List<HullKindCheckEntry> HullCheckList = new List<HullKindCheckEntry>();

        public ToolHullFunctions()
        {

        }

        public bool CreateCorrespondingHorizonsFromHulls(dgmHorizon dgmONE,dgmHorizon dgmTWO)
        {
            // Hull data and hull kinds are computed on both horizons before ListOfHulls and
            // HullKind are read below.
            dgmONE.PerformCalculateHullData();
            dgmTWO.PerformCalculateHullData();

            dgmONE.PerformCheckHullKind();
            dgmTWO.PerformCheckHullKind();
            CorrespondingHorizonList.Clear();

            constrainedTriangulationHull hullinspectONE = null;
            constrainedTriangulationHull hullinspectTWO = null;

            // With fewer than two hulls on either side, the whole horizons form the only candidate
            // pair. That pair is kept only if both have triangles and each has exactly one hull
            // matching the other. With zero hulls the pair is dropped, and the method returns
            // false.
            if ((dgmONE.InternalTriangulation.InternalHullData.ListOfHulls.Count < 2) || (dgmTWO.InternalTriangulation.InternalHullData.ListOfHulls.Count < 2))
            { 
                // evtl no valid Hulls
                CorrespondingHorizons test = new CorrespondingHorizons();
                test.horizonONE = dgmONE;
                test.horizonTWO = dgmTWO;
                if (test.HasData() && test.HasCorrespondingHulls())
                {
                    CorrespondingHorizonList.Add(test);
                }
            }
            else
            {
                for (int hullID = 0; hullID < dgmONE.InternalTriangulation.InternalHullData.ListOfHulls.Count; hullID++)
                {

                    hullinspectONE = dgmONE.InternalTriangulation.InternalHullData.ListOfHulls[hullID];
                    // Only hulls marked Filled are clipped; any other hull of the first horizon is
                    // skipped.
                    if (hullinspectONE.HullKind != isl_interface_dgmHorizonHullDefinition.HullKindDef.Filled) continue;

                    // Hull 0 is paired by index without a correspondence check, so the second
                    // horizon must list at least as many hulls here. Later hulls are paired by
                    // search and are skipped when no match is found.
                    if (hullID == 0)
                    {
                        // Identify by Index
                        hullinspectTWO = dgmTWO.InternalTriangulation.InternalHullData.ListOfHulls[hullID];
                    }
                    else
                    {
                        // Identify 
                        hullinspectTWO = SearchCorrespondingHull(dgmTWO, hullinspectONE);
                    }

                    if (hullinspectTWO != null)
                    {
                        CorrespondingHorizons test = new CorrespondingHorizons();
                        // The clipped horizon is built from triangles alone, so the identifying
                        // property values are copied over from the source horizon.
                        test.horizonONE = CreateHorizonFromHull(dgmONE, hullinspectONE);
                        test.horizonONE.InternalPropertyData.Kennziffer = dgmONE.InternalPropertyData.Kennziffer;
                        test.horizonONE.InternalPropertyData.ReferenceHorizonHeight = dgmONE.InternalPropertyData.ReferenceHorizonHeight;
                        test.horizonONE.InternalPropertyData.HorizonCalculationType = dgmONE.InternalPropertyData.HorizonCalculationType;

                        test.horizonTWO = CreateHorizonFromHull(dgmTWO, hullinspectTWO);
                        test.horizonTWO.InternalPropertyData.Kennziffer = dgmTWO.InternalPropertyData.Kennziffer;
                        test.horizonTWO.InternalPropertyData.ReferenceHorizonHeight = dgmTWO.InternalPropertyData.ReferenceHorizonHeight;
                        test.horizonTWO.InternalPropertyData.HorizonCalculationType = dgmTWO.InternalPropertyData.HorizonCalculationType;

                        // A pair is dropped when either clip holds no triangles, for example when
                        // no triangle center falls inside its hull.
                        if (test.HasData())
                        {
                            CorrespondingHorizonList.Add(test);
                        }
                    }
                }
            }

            if (CorrespondingHorizonList.Count > 0) return true;
            return false;
        }

        /// <summary>
        /// Prepares search data over the full triangle extents of the source horizon. It then
        /// copies every used triangle whose center lies inside the hull's 2D polyline. A triangle
        /// that straddles the hull boundary is kept or dropped by its center alone.
        /// </summary>
        public dgmHorizon CreateHorizonFromHull(dgmHorizon fromDGM, constrainedTriangulationHull fromHULL)
        {
            GeoExtents doExtends = new GeoExtents();
            bool success = fromDGM.GetTriangleExtents(doExtends);
            dgmHorizon createDGM = new dgmHorizon();
            createDGM.IF_CreateSearchData(doExtends);
            GeoPoint workpoint = new GeoPoint();
            GeoToolInside insideTool = new GeoToolInside();
            success = insideTool.SetLine(fromHULL.CreatePolyline2D());

            foreach (Triangle tri in fromDGM.GetTriangleList())
            {
                if (!tri.IsCurrentlyUsedTriangle) continue;
                workpoint.setCoord(tri.Center.X, tri.Center.Y);
                if (insideTool.CheckPointInside(workpoint))
                {
                    createDGM.AddTriangleByVerticesWithCheck(tri.Vertex1 as Point, tri.Vertex2 as Point, tri.Vertex3 as Point);
                }
            }
            return createDGM;
        }

        /// <summary>
        /// Returns the first hull on onDGM that passes CheckIsCorresponding against otherHULL, or
        /// null when none does.
        /// </summary>
        public constrainedTriangulationHull SearchCorrespondingHull(dgmHorizon onDGM, constrainedTriangulationHull otherHULL)
        {
            constrainedTriangulationHull retHULL = null;
            foreach (constrainedTriangulationHull currenthull in onDGM.InternalTriangulation.InternalHullData.ListOfHulls)
            {
                if (currenthull.CheckIsCorresponding(otherHULL))
                {
                    retHULL = currenthull;
                    break;
                }
            }
            return retHULL;
        }

        /// <summary>
        /// Resets every hull to Undefined, then tests the centers of used triangles against the
        /// hulls that are still Undefined. The first center found inside a hull marks it Filled.
        /// Scanning stops early once a triangle leaves no hull Undefined. The fallback loop then
        /// marks every remaining Undefined hull Filled, so every hull of dgm ends as Filled.
        /// </summary>
        public void CheckHullKind(dgmHorizon dgm)
        {
            GeoPoint workpoint = new GeoPoint();

            HullCheckList.Clear();
            foreach (constrainedTriangulationHull currenthull in dgm.InternalTriangulation.InternalHullData.ListOfHulls)
            {
                HullKindCheckEntry entry = new HullKindCheckEntry();
                entry.hull = currenthull;
                entry.hull.HullKind = isl_interface_dgmHorizonHullDefinition.HullKindDef.Undefined;
                bool success = entry.inside.SetLine(currenthull.CreatePolyline2D());
                HullCheckList.Add(entry);
            }


            foreach (Triangle tri in dgm.GetTriangleList())
            {
                if (tri.IsCurrentlyUsedTriangle)
                {
                    workpoint.setCoord(tri.Center.X, tri.Center.Y);
                    int notIdentified = 0;


                    foreach (HullKindCheckEntry entry in HullCheckList)
                    {
                        if (entry.hull.HullKind == isl_interface_dgmHorizonHullDefinition.HullKindDef.Undefined)
                        {
                            if (entry.inside.CheckPointInside(workpoint))
                            {
                                entry.hull.HullKind = isl_interface_dgmHorizonHullDefinition.HullKindDef.Filled;
                            }
                            else
                            {
                                notIdentified++;
                            }
                        }
                    }
                    // notIdentified counts only the hulls still Undefined after this triangle, so
                    // zero means every hull is now Filled.
                    if (notIdentified == 0) break;
                }
            }

            //Fall back detect hull 
            foreach (constrainedTriangulationHull currenthull in dgm.InternalTriangulation.InternalHullData.ListOfHulls)
            {
                if (currenthull.HullKind == isl_interface_dgmHorizonHullDefinition.HullKindDef.Undefined)
                {
                    currenthull.HullKind = isl_interface_dgmHorizonHullDefinition.HullKindDef.Filled;
                }
            }
        }
    }
}
