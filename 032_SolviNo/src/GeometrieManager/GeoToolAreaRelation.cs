/*
 * Classifies how two closed polylines relate as areas by counting the vertices of one that fall
 * inside the other with GeoToolInside. Edge-intersection tests are used only when those counts
 * cannot settle the case. TestRelation holds the decision, TestRelation3D projects both polylines
 * to 2D and forwards to it, and PointEqualsVertex lets touching vertices be ignored.
 * arePolylinesCollinear is a separate band test built from offsets of the first polyline.
 */
using System;
using solsaBex;

namespace GeometrieManager
{
    public static class GeoToolAreaRelation
    {

        public static areaRelation TestRelation3D(GeoObjectPolyline3D p13D, GeoObjectPolyline3D p23D)
        {
            // Only the 2D projections are compared, and allowTouch keeps its default of false, so
            // vertices shared with polyOne are not excluded from the count.
            return GeoToolAreaRelation.TestRelation(p13D.Create2DPolyline(), p23D.Create2DPolyline());
        }
        public static bool arePolylinesCollinear(GeoObjectPolyline polyOne, GeoObjectPolyline polyTwo, double tolerance)
        {
            // Duplicate removal (within 1e-06) and reorientation are applied to the result of
            // CreateCopy, and both offsets below are built from it.
            GeoObjectPolyline copycopy = polyOne.CreateCopy();
            copycopy.RemoveDoublePoints(1e-06);
            bool test1 = copycopy.SetToPositiveDirection();

            // The outer and inner offsets at tolerance bound a band around polyOne's outline.
            // polyTwo passes only if each of its vertices is inside the outer offset and none is
            // inside the inner one.
            GeoObjectPolyline outsideParallel = copycopy.CreateParallelOutSide(tolerance);
            GeoObjectPolyline innerParallel = copycopy.CreateInnerParallel(tolerance);

            GeoToolInside gtI = new GeoToolInside();
            bool test2 = gtI.AddLine(outsideParallel);
            foreach (GeoPoint p in polyTwo.PL)
            {
                if (!gtI.CheckPointInside(p))
                {
                    return false;
                }
            }
            gtI = new GeoToolInside();
            gtI.AddLine(innerParallel);
            foreach (GeoPoint p in polyTwo.PL)
            {
                if (gtI.CheckPointInside(p))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// X and Y are compared separately, so the match region is a square rather than a circle:
        /// (0.0009, 0.0009) matches (0, 0).
        /// </summary>
        static Boolean PointEqualsVertex(GeoPoint p, GeoObjectPolyline poly)
        {
            foreach (GeoPoint v in poly.PL)
            {
                if (Math.Abs(v.X - p.X) < 0.001)
				{
					if (Math.Abs(v.Y - p.Y) < 0.001)
					{
                        return true;
                    }
                }
            }
            return false;
        }
        public static areaRelation TestRelation(GeoObjectPolyline polyOne, GeoObjectPolyline polyTwo,bool allowTouch=false)
        {
            if (polyOne == null || polyTwo == null)
            {
                return areaRelation.dataError;
            }
            if (!polyOne.isClosed())
            {
                return areaRelation.notClosedError;
            }
            if (!polyTwo.isClosed())
            {
                return areaRelation.notClosedError;
            }
            GeoToolInside gt1 = new GeoToolInside();
            bool test1 = gt1.AddLine(polyOne);
            areaRelation flag = areaRelation.no;
            // Counts vertices of polyTwo inside polyOne. When allowTouch is set, a vertex within
            // 0.001 of a polyOne vertex is left out.
            int pointsPolygonTwoInsideWonP1 = 0;
            int pointsPolygonTwoInsideWonP2 = 0;
            
            foreach (GeoPoint gp in polyTwo.PL)
            {
                if (gt1.CheckPointInside(gp))
                {
                    if (!allowTouch || !PointEqualsVertex(gp, polyOne))
                        pointsPolygonTwoInsideWonP1++;
                }
            }
            // For example, a 4-vertex polyTwo with all 4 vertices counted lands here. Its edges
            // can still cross polyOne, so an intersection test at tolerance 0.0 decides between
            // cut and twoInside.
            if (pointsPolygonTwoInsideWonP1 == polyTwo.PL.Count) // p2 completely inside p1
            {

                // if polyline 2 has any touching points, then these points are on the boundary. touching cant be
                // represented by an additional parameter so both cases are treated as identical with a denier if polyTwo is covering the 
                // whole polyOne than no also fits the demand.
                
                    if (polyTwo.HasIntersections(polyOne, 0.0))
                    {
                        flag = areaRelation.cut;
                    }
                    else
                    {
                        flag = areaRelation.twoInside;
                    }

			}
			else
			{
				if (pointsPolygonTwoInsideWonP1 > 0) // partial overlap
				{
                    if (pointsPolygonTwoInsideWonP1 < polyTwo.PL.Count)
                    {
                        flag = areaRelation.cut;
                    }
				}
				// No polyTwo vertex was counted, so the test is run the other way round: all
				// polyOne vertices inside gives oneInside, and some gives specialCut.
				if (pointsPolygonTwoInsideWonP1 == 0) // no points overlapp
				{
					// check if polyOne no vertex is completely inside polyTwo
					GeoToolInside gt2 = new GeoToolInside();
					bool test2 = gt2.AddLine(polyTwo);
					foreach (GeoPoint gp in polyOne.PL)
					{
						if (gt2.CheckPointInside(gp))
						{
                            if (!allowTouch || !PointEqualsVertex(gp, polyTwo))
                                pointsPolygonTwoInsideWonP2++;
                        }
					}

					if (pointsPolygonTwoInsideWonP2 > 0)  // overlap or inside
					{
						if (pointsPolygonTwoInsideWonP2 == polyOne.PL.Count)
						{
							flag = areaRelation.oneInside;
						}
						else
						{
							flag = areaRelation.specialCut;
						}
					}
					else
					{
						// With no vertex inside either polyline, edges may still cross. This test
						// uses a tolerance of -0.001, not the 0.0 used above.
						if (polyOne.HasIntersections(polyTwo,-0.001))  // complex cut
						{
							flag = areaRelation.cutWithoutPoints;
						}
						else
						{
							flag = areaRelation.no; // both polygons have no common overlap
						}
					}
				}
			}
			return flag;
		}
	}
}
