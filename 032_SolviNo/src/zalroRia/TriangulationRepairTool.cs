/*
 * Removes triangles from a triangulation and aligns hull points, with most methods being static.
 * Every removal test uses a triangle's center against an inside test built from a polyline or a
 * hull: triangles are kept or removed depending on whether the center lies inside or outside. The
 * groups are walked from the last index down to 0 so that removing a triangle never shifts
 * triangles that have not yet been checked. The hull repair can run in one call, or in two calls
 * that share a neighbour tool stored on the instance. SetHullsTogether moves the points of one
 * hull onto the closest perpendicular feet on the other hull, using GetNearestPoint and
 * GetClosestSegment.
 */
using valtenia.VectorGeometry;
using GeometrieManager;
using solsaBex;
using fennoNor;
using System;
using System.Collections.Generic;

namespace zalroRia
{
    public class TriangulationRepairTool
    {
        /*########################################################################*/

        TriangulationNeighbourTool CurrentNBTOOL;
        /// <summary>
        /// Filled by RepairOnHulls_SETDATA and read by RepairOnHulls_PERFORM, so PERFORM needs
        /// SETDATA first. Otherwise CurrentNBTOOL is null.
        /// </summary>
        TriangulationContainer CurrentTRIANGULATION;

        public TriangulationRepairTool()
        { }

        /*########################################################################*/

        public void RepairOnHulls_COMPLETE(TriangulationContainer triangulation)
        {
            // Runs the same steps as SETDATA followed by PERFORM, using a local neighbour tool and
            // leaving the instance fields untouched.
            TriangulationNeighbourTool nbs = new TriangulationNeighbourTool();
            nbs.SetData(triangulation);
            nbs.CalculateHulls(triangulation, nbs.OwnHullData);
            nbs.PerformCheckHullKind();
            // Removes triangles against the hull data that was just classified, treating it as a
            // single hull definition.
            TriangulationRepairTool.RemoveOnHullOrHole(triangulation, nbs.OwnHullData);
        }

        /*########################################################################*/

        public void RepairOnHulls_SETDATA(TriangulationContainer triangulation)
        {
            // Keeps the triangulation and the neighbour tool with its classified hulls, so PERFORM
            // can run later.
            CurrentTRIANGULATION = triangulation;
            CurrentNBTOOL = new TriangulationNeighbourTool();
            CurrentNBTOOL.SetData(triangulation);
            CurrentNBTOOL.CalculateHulls(triangulation, CurrentNBTOOL.OwnHullData);
            CurrentNBTOOL.PerformCheckHullKind();
        }

        /*########################################################################*/

        public void RepairOnHulls_PERFORM(TriangulationContainer triangulation)
        {
            // Uses the triangulation passed in, not the stored one, together with the hull data
            // stored by SETDATA.
            TriangulationRepairTool.RemoveOnHullOrHole(triangulation, CurrentNBTOOL.OwnHullData);
        }

        /*########################################################################*/

        public static void RemoveOutsidePolyline(TriangulationContainer triangulation, GeoObjectPolyline polyline)
        {
            if (triangulation == null || polyline == null)
                return;

            // A triangle is kept only when its center lies inside the polyline. This is checked
            // for every triangle in every group.
            GeoToolInside gitside = new GeoToolInside();
            bool ok = gitside.SetLine(polyline);

            foreach (var group in triangulation.Groups.Groups)
            {
                // Walks backwards so that RemoveTriangleAt(nr) shifts only indices that were
                // already visited. Example: with 3 triangles, removing index 2 leaves 0 and 1
                // still to check.
                for (int nr = group.Count - 1; nr >= 0; nr--)
                {
                    Triangle triangle = group.GetTriangleAt(nr);
                    bool inside = gitside.CheckPointInside(triangle.Center);
                    if (!inside)
                        group.RemoveTriangleAt(nr);
                }

            }
        }

        /*########################################################################*/

        [Obsolete]

        public static void RemoveOutsidePolyline(TriangleGroup group, GeoObjectPolyline polyline)
        {
            if (group == null || polyline == null)
                return;

            // Does the same test as the container overload, limited to one group.
            GeoToolInside gitside = new GeoToolInside();
            bool ok = gitside.SetLine(polyline);

            for (int nr = group.Count - 1; nr >= 0; nr--)
            {
                Triangle triangle = group.GetTriangleAt(nr);
                bool inside = gitside.CheckPointInside(triangle.Center);
                if (!inside)
                    group.RemoveTriangleAt(nr);
            }
        }

        /*########################################################################*/

        public static void RemoveOutsidePolylines(TriangulationContainer triangulation, List<GeoObjectPolyline> polylines)
        {
            // An empty polyline list leaves the triangulation unchanged, rather than removing
            // every triangle.
            if (triangulation == null || polylines.Count < 1)
                return;

            List<GeoToolInside> gitsides = new List<GeoToolInside>();

            foreach (var pline in polylines)
            {
                GeoToolInside gitside = new GeoToolInside();
                bool ok = gitside.SetLine(pline);
                gitsides.Add(gitside);
            }

            foreach (var group in triangulation.Groups.Groups)
            {
                for (int nr = group.Count - 1; nr >= 0; nr--)
                {
                    Triangle triangle = group.GetTriangleAt(nr);
                    // Triangles that are not currently in use are skipped and therefore kept.
                    if (triangle.IsCurrentlyUsedTriangle)
                    {
                        bool inside = false;
                        // Keeps a triangle when its center lies inside at least one polyline. The
                        // first hit ends the search.
                        foreach (GeoToolInside gitside in gitsides)
                        {
                            if (gitside.CheckPointInside(triangle.Center))
                            {
                                inside = true;
                                break;
                            }
                        }

                        if(!inside)
                            group.RemoveTriangleAt(nr);
                    }

                }

            }
        }

        /*########################################################################*/

        public static void RemoveInsidePolylines(TriangulationContainer triangulation, List<GeoObjectPolyline> polylines)
        {
            // The reverse test: a used triangle is removed when its center lies inside any of the
            // polylines.
            if (triangulation == null || polylines.Count < 1)
                return;

            List<GeoToolInside> gitsides = new List<GeoToolInside>();

            foreach (var pline in polylines)
            {
                GeoToolInside gitside = new GeoToolInside();
                gitside.SetLine(pline);
                gitsides.Add(gitside);
            }

            foreach (var group in triangulation.Groups.Groups)
            {
                for (int nr = group.Count - 1; nr >= 0; nr--)
                {
                    Triangle triangle = group.GetTriangleAt(nr);
                    if (triangle.IsCurrentlyUsedTriangle)
                    {
                        bool inside = false;
                        foreach (GeoToolInside gitside in gitsides)
                        {
                            if (gitside.CheckPointInside(triangle.Center))
                            {
                                inside = true;
                                break;
                            }
                        }
                        if (inside)
                            group.RemoveTriangleAt(nr);
                    }
                }
            }
        }

        /*########################################################################*/

        public static void RemoveInsidePolyline(TriangulationContainer triangulation, GeoObjectPolyline polyline)
        {
            // Removes each used triangle whose center lies inside the single polyline. Triangles
            // that are not in use are kept.
            if (triangulation == null || polyline == null)
                return;

            GeoToolInside gitside = new GeoToolInside();
            bool ok = gitside.SetLine(polyline);

            foreach (var group in triangulation.Groups.Groups)
            {
                for (int nr = group.Count - 1; nr >= 0; nr--)
                {
                    Triangle triangle = group.GetTriangleAt(nr);
                    if (triangle.IsCurrentlyUsedTriangle)
                    {
                        bool inside = gitside.CheckPointInside(triangle.Center);
                        if (inside)
                            group.RemoveTriangleAt(nr);
                    }
                }
            }
        }

        /*########################################################################*/

        public static void RemoveInsidePolyline(TriangleGroup group, GeoObjectPolyline polyline)
        {
            // Does the same inside test as above, limited to one group.
            if (group == null || polyline == null)
                return;

            GeoToolInside gitside = new GeoToolInside();
            bool ok = gitside.SetLine(polyline);

            for (int nr = group.Count - 1; nr >= 0; nr--)
            {
                Triangle triangle = group.GetTriangleAt(nr);
                if (triangle.IsCurrentlyUsedTriangle)
                {
                    bool inside = gitside.CheckPointInside(triangle.Center);
                    if (inside)
                        group.RemoveTriangleAt(nr);
                }
            }
        }

        /*########################################################################*/

        public static void RemoveAlmostVerticalTriangles(TriangleGroup group, double angleGRAD)
        {
            if (group == null)
                return;

            // Each normal is compared with both vertical directions, so a triangle counts as flat
            // whichever way it faces.
            Vector3d v1 = new Vector3d(0.0, 0.0, 1.0);  //Up Direction
            Vector3d v2 = new Vector3d(0.0, 0.0, -1.0); //Down Direction

            for (int nr = group.Count - 1; nr >= 0; nr--)
            {
                Triangle triangle = group.GetTriangleAt(nr);
                Vector3d norm = triangle.NormalVector.Normalize();

                // The angles are converted from radians to degrees to compare them with angleGRAD.
                double grad1 = Vector3d.Angle(norm, v1) * 180.0 / Math.PI;
                double grad2 = Vector3d.Angle(norm, v2) * 180.0 / Math.PI;

                // Removes the triangle when its normal is more than angleGRAD away from both up
                // and down. Example with angleGRAD 10: a normal 20° from up gives 20 and 160, so
                // the triangle is removed, while a normal pointing straight up gives 0 and 180, so
                // it is kept.
                if (grad1 > angleGRAD && grad2 > angleGRAD)
                {
                    group.RemoveTriangleAt(nr);
                }
            }
        }

        /*########################################################################*/

        public static int SetHullsTogether(TriangulationNeighbourTool.HullData hullone, TriangulationNeighbourTool.HullData hulltwo)
        {
            // Returns how many points of the larger hull were moved. Only X and Y change, and Z
            // stays as it was.
            int changecount = 0;

            GeoPoint meetpoint = new GeoPoint();
            double distance = 0.0;

            TriangulationNeighbourTool.HullData smaller = null;
            TriangulationNeighbourTool.HullData larger = null;

            // The hull with fewer points becomes the closed target polyline. If both have the same
            // count, hulltwo is the target.
            if (hullone.HullPoints.Count < hulltwo.HullPoints.Count)
            {
                smaller = hullone;
                larger = hulltwo;
            }
            else
            {
                smaller = hulltwo;
                larger = hullone;
            }

            GeoObjectPolyline lsgline = smaller.CreatePolylineWithDirectionCalculation();
            bool ok = lsgline.Close();

            // maxdistance is never raised, so this comparison lets every finite distance through.
            double maxdistance = double.MinValue;

            foreach (TriangulationPoint tp in larger.HullPoints)
            {
                GeoTool.MeetPointDef hit = TriangulationRepairTool.GetNearestPoint(lsgline, tp, ref meetpoint, out distance);

                // A point with no perpendicular foot on any segment of the target polyline keeps
                // its position.
                if ((hit == GeoTool.MeetPointDef.MeetAbsolute) || (hit == GeoTool.MeetPointDef.MeetRelative))
                {
                    if (GeoTool.Get().CoordDistance2D(tp.X, tp.Y, meetpoint.X, meetpoint.Y) > maxdistance)
                    {
                        // The coordinates are written through the interface and through the point
                        // itself, and both write to the same object.
                        InterfacePointBase ipoint = tp as InterfacePointBase;
                        if (ipoint != null)
                        {
                            ipoint.X = meetpoint.X;
                            ipoint.Y = meetpoint.Y;
                        }
                        tp.X = meetpoint.X;
                        tp.Y = meetpoint.Y;
                        changecount++;
                    }
                }
            }

            return changecount;
        }

        /*########################################################################*/

        public static GeoTool.MeetPointDef GetNearestPoint(GeoObjectPolyline pline, InterfacePointBase pickp, ref GeoPoint nearestpoint, out double dist)
        {
            // Passes on only an absolute hit from GetClosestSegment. Without a hit, the result is
            // MeetNot and dist stays double.MaxValue.
            GeoTool.MeetPointDef enwickelt = GeoTool.MeetPointDef.MeetNot;

            dist = double.MaxValue;
            double distance = 0.0;

            if (GetClosestSegment(pline, pickp, ref nearestpoint, out distance) == GeoTool.MeetPointDef.MeetAbsolute)
            {
                dist = distance;
                enwickelt = GeoTool.MeetPointDef.MeetAbsolute;
            }
            return enwickelt;
        }

        /*########################################################################*/

        public static GeoTool.MeetPointDef GetClosestSegment(GeoObjectPolyline pline, InterfacePointBase pickp, ref GeoPoint nearestpoint, out double distance)
        {
            // Keeps, across all segments, the nearest perpendicular foot that falls within a
            // segment. If none does, the result is MeetNot and the distance is 0. nearestpoint
            // must be non-null, because the foot is copied into it with set().
            GeoTool.MeetPointDef enwickelt = GeoTool.MeetPointDef.MeetNot;

            distance = 0.0;
            GeoTool geotool = GeoTool.Get();

            double mindistance = double.MaxValue;
            double point_line_distance = 0.0;

            GeoPoint APoint = null, EPoint = null;

            GeoPoint lotpunkt = new GeoPoint();
            double max_noise = 0.000001;

            // Segment nr runs from PL[nr-1] to PL[nr], so a polyline with fewer than two points
            // yields MeetNot.
            for (int nr = 1; nr < pline.PL.Count; nr++)
            {
                APoint = pline.PL[nr - 1];
                EPoint = pline.PL[nr];
                // Zeropunkt im Polygonzug
                if (geotool.PointDistance(APoint, EPoint) > max_noise)
                {
                    GeoTool.MeetPointDef result = GeoTool.Get().CheckPointOnLineDistance(APoint, EPoint, pickp, ref lotpunkt, out point_line_distance);
                    if (result == GeoTool.MeetPointDef.MeetAbsolute)    // Nur  >  Lotpunkt  <   zählt !!!
                    {
                        if (point_line_distance < mindistance)
                        {
                            nearestpoint.set(lotpunkt);
                            mindistance = point_line_distance;
                            distance = point_line_distance;
                            enwickelt = GeoTool.MeetPointDef.MeetAbsolute;
                        }
                    }
                }
            }
            return enwickelt;
        }

        /*########################################################################*/

        public static void RemoveOnHullsAndHoles(TriangulationContainer triangulation, List<TriangulationNeighbourTool.HullDefinitionData> hulldeflist)
        {
            // Within each hull definition, the hulls are checked from the last to the first, and
            // the first hull that contains the center decides: a filled hull adds to FilledCount
            // and any other kind adds to HoleCount. A triangle is removed if any definition
            // reports a hole, or if no definition reports a filled hull. Example: filled in one
            // definition and hole in another means the triangle is removed.
            foreach (var group in triangulation.Groups.Groups)
            {
                for (int nr = group.Count - 1; nr >= 0; nr--)
                {
                    Triangle triangle = group.GetTriangleAt(nr);

                    int FilledCount = 0;
                    int HoleCount = 0;

                    foreach (TriangulationNeighbourTool.HullDefinitionData hulldeffy in hulldeflist)
                    {
                        for (int kk = hulldeffy.ListOfHulls.Count - 1; kk >= 0; kk--)
                        {

                            TriangulationNeighbourTool.HullData hull = hulldeffy.ListOfHulls[kk];
                            {
                                if (hull.HullInside.CheckPointInside(triangle.Center))
                                {
                                    //Inside
                                    if (hull.HullKind == TriangulationNeighbourTool.HullData.HullKindDef.Filled)
                                    {
                                        FilledCount++;
                                        break;
                                    }

                                    HoleCount++;
                                    break;
                                }
                            }
                        }

                    }

                    //remove
                    if (HoleCount > 0)
                        group.RemoveTriangleAt(nr);
                    else if (FilledCount == 0)
                        group.RemoveTriangleAt(nr);
                }
            }
        }

        /*########################################################################*/

        public static void RemoveOnHullsAndHolesWithCompleteCheck(TriangulationContainer triangulation, List<TriangulationNeighbourTool.HullDefinitionData> hulldeflist, double vertextol = 0.000001, double angletol = 0.01)
        {
            // Keeps a triangle only if, in some definition, the first hull that contains its
            // center is filled and does not cut the triangle within vertextol and angletol. A hole
            // hull, or a cutting filled hull, ends the search of that definition only.
            foreach (var group in triangulation.Groups.Groups)
            {
                for (int nr = group.Count - 1; nr >= 0; nr--)
                {
                    Triangle triangle = group.GetTriangleAt(nr);

                    bool inside = false;
                    foreach (TriangulationNeighbourTool.HullDefinitionData hulldeffy in hulldeflist)
                    {
                        for (int kk = hulldeffy.ListOfHulls.Count - 1; kk >= 0; kk--)
                        {

                            TriangulationNeighbourTool.HullData hull = hulldeffy.ListOfHulls[kk];
                            {
                                if (hull.HullInside.CheckPointInside(triangle.Center))
                                {
                                    if (hull.HullKind == TriangulationNeighbourTool.HullData.HullKindDef.Filled)
                                    {
                                        //Inside
                                        if (hull.HasTriangleCut(triangle, vertextol, angletol))
                                            break;

                                        inside = true;
                                        break; //Inside
                                    }
                                    else
                                    {
                                        break;//Outside
                                    }
                                }

                            }
                        }
                    }

                    if (!inside)
                        group.RemoveTriangleAt(nr);
                }
            }
        }

        /*########################################################################*/

        public static void RemoveOnHullOrHole(TriangulationContainer triangulation, TriangulationNeighbourTool.HullDefinitionData hulldef)
        {
            // Wraps the single definition in a list so that it goes through the multi-definition
            // removal.
            List<TriangulationNeighbourTool.HullDefinitionData> hulldeflist = new List<TriangulationNeighbourTool.HullDefinitionData>();
            hulldeflist.Add(hulldef);
            TriangulationRepairTool.RemoveOnHullsAndHoles(triangulation, hulldeflist);
        }
    }
}
