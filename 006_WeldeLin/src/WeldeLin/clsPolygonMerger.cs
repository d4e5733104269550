/*
 * Polyline geometry helpers on GeoObjectPolyline3D, reached through a lazily created singleton.
 * getMergedPolyline orients copies of two polylines the same way and finds every 2D crossing with
 * findIntersectionsBetweenPolylines. It then replaces the first polyline's part between its first
 * and last crossing with the second polyline's vertices between those crossings.
 * insertIntersectPoint and addIntersectPoint use gpIntersect to find the first crossing of a
 * segment with a polyline and insert it as a vertex. Heights of crossing points are linearly
 * interpolated from the first polyline by getInterpolHeigth.
 */
using System;
using System.Collections.Generic;
using GeometrieManager;
using solsaBex;


namespace WeldeLin
{
    sealed class clsPolygonMerger
    {
        #region Singleton
        /// <summary>
        /// Created on the first read of _Instance and reused afterwards.
        /// </summary>
        static clsPolygonMerger instance = null;
        clsPolygonMerger() { }

        public static clsPolygonMerger _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new clsPolygonMerger();
                }
                return instance;
            }
        }

        #endregion

        public bool getMergedPolyline(GeoObjectPolyline3D sourceP1, GeoObjectPolyline3D sourceP2, bool isLast, out GeoObjectPolyline3D resultPoly)
        {
            List<cutPoint> cutPositions = new List<cutPoint>();

            resultPoly = sourceP1.CreateCopy();

            // Both polylines are reversed to a non-negative signed 2D area so they run the same
            // way round. resultPoly is a copy, but sourceP2 is the caller's object and is reversed
            // in place.
            if (resultPoly.Create2DPolyline().CalculateArea() < 0) resultPoly.Reverse();
            if (sourceP2.Create2DPolyline().CalculateArea() < 0) sourceP2.Reverse();

            if (!findIntersectionsBetweenPolylines(resultPoly, sourceP2, out cutPositions))
            {
                return false;
            }

            int insertIndex1;
            int i;

            // cutPositions is ordered by segment of the first polyline, so index 0 is the lowest
            // segment and the last entry the highest. Vertices are removed from the highest index
            // downwards so lower indices stay valid. Example: cuts on segments 2 and 5 remove
            // vertices 5, 4 and 3, keeping vertex 2, while old vertex 6 moves to index 3.
            for (i = cutPositions[cutPositions.Count - 1].segmentIndex1; i > cutPositions[0].segmentIndex1; i--)
            {
                resultPoly.RemovePoint(i);
            }


            // Continuing the example, the first cut goes in at index 3, between vertex 2 and old
            // vertex 6.
            insertIndex1 = cutPositions[0].segmentIndex1 + 1;

            // When isLast is set the cut point is inserted with its computed Z; otherwise
            // InsertPointWithZ_Interpol is used.
            if (isLast) resultPoly.InsertPoint(cutPositions[0].p, insertIndex1);
            else resultPoly.InsertPointWithZ_Interpol(cutPositions[0].p, insertIndex1);


            // If the last cut lies on a later segment of sourceP2, that polyline's vertices in
            // between are copied in order. Example: cut segments 1 and 4 copy vertices 2, 3 and 4.
            if (cutPositions[cutPositions.Count - 1].segmentIndex2 > cutPositions[0].segmentIndex2)
            {
                for (i = cutPositions[0].segmentIndex2 + 1; i < (int)cutPositions[cutPositions.Count - 1].segmentIndex2 + 1; i++)
                {
                    insertIndex1++;
                    resultPoly.InsertPoint(sourceP2.PL[i], insertIndex1);
                }
            }
            else
            {
                // Otherwise the copy wraps past the end of sourceP2 back to vertex 0. With a
                // single cut, first and last are the same entry, so no vertices are removed above
                // and the whole of sourceP2 is inserted.
                for (i = (int)cutPositions[0].segmentIndex2 + 1; i < sourceP2.PL.Count; i++)
                {
                    insertIndex1++;
                    resultPoly.InsertPoint(sourceP2.PL[i], insertIndex1);
                }
                for (i = 0; i < (int)cutPositions[cutPositions.Count - 1].segmentIndex2 + 1; i++)
                {
                    insertIndex1++;
                    resultPoly.InsertPoint(sourceP2.PL[i], insertIndex1);

                }
            }


            // The last cut point closes the inserted stretch, directly before the rest of the
            // first polyline.
            insertIndex1++;
            resultPoly.InsertPointWithZ_Interpol(cutPositions[cutPositions.Count - 1].p, insertIndex1);

            return true;
        }

        /// <summary>
        /// Tests every segment pair, n times m calls, and counts only MeetAbsolute results. Each
        /// cut gets its Z from the first polyline's 3D vertices at the same indices, so the 2D
        /// copies must keep the 3D vertex order.
        /// </summary>
        public bool findIntersectionsBetweenPolylines(GeoObjectPolyline3D sourceP13D, GeoObjectPolyline3D sourceP23D, out List<cutPoint> cutPoitList)
        {
            GeoPoint gp_af = null;

            cutPoitList = new List<cutPoint>();

            bool retBool = false;

            GeoObjectPolyline sourceP1 = sourceP13D.Create2DPolyline();
            GeoObjectPolyline sourceP2 = sourceP23D.Create2DPolyline();


            for (int i = 0; i < (int)sourceP1.PL.Count - 1; i++)
            {
                for (int j = 0; j < (int)sourceP2.PL.Count - 1; j++)
                {
                    gp_af = new GeoPoint();
                    if (GeoTool.Get().GetMeetPoint(sourceP1.PL[i], sourceP1.PL[i + 1], sourceP2.PL[j], sourceP2.PL[j + 1], ref gp_af) == GeoTool.MeetPointDef.MeetAbsolute)
                    {
                        cutPoint cP = new cutPoint();
                        cP.p.X = gp_af.X;
                        cP.p.Y = gp_af.Y;
                        cP.p.Z = getInterpolHeigth(sourceP13D.PL[i], sourceP13D.PL[i + 1], gp_af);
                        cP.segmentIndex1 = i;
                        cP.segmentIndex2 = j;
                        cutPoitList.Add(cP);
                        retBool = true;
                    }
                }
            }

            return retBool;
        }

        /// <summary>
        /// Linear interpolation over the 2D distance from p1: with p1.Z 10, p2.Z 12, a segment
        /// length of 4 and a cut 1 from p1, the result is 10.5. It is rounded to 3 decimals, and
        /// any exception leaves 0.
        /// </summary>
        private double getInterpolHeigth(GeoPoint3D p1, GeoPoint3D p2, GeoPoint pCut)
        {
            double hReturn = 0;

            try
            {
                double dist = GeoTool.Get().CoordDistance2D(p1.X, p1.Y, p2.X, p2.Y);
                double dist2 = GeoTool.Get().CoordDistance2D(p1.X, p1.Y, pCut.X, pCut.Y);

                hReturn = p1.Z + (p2.Z - p1.Z) / dist * dist2;
            }
            catch
            {

            }

            return Math.Round(hReturn, 3);
        }

        /// <summary>
        /// Inserts into sourceP1 a vertex at the first crossing of sourceP1 with sourceP2,
        /// searching sourceP1's segments in order. It returns the new vertex's index, or -1 when
        /// either input is empty or nothing crosses.
        /// </summary>
        public int insertIntersectPoint(GarvotorHaltung pipe, GeoObjectPolyline3D sourceP1, GeoObjectPolyline3D sourceP2)
        {
            int polyIndex = -1;

            if (sourceP1 == null || sourceP1.PL.Count == 0) return polyIndex;
            if (sourceP2 == null || sourceP2.PL.Count == 0) return polyIndex;

            for (int i = 0; i < (int)sourceP1.PL.Count - 1; i++)
            {
                // The index from gpIntersect refers to sourceP2 and is only used as a found flag;
                // it is replaced by i + 1, the slot after the start vertex of the crossed sourceP1
                // segment.
                GeoPoint p = gpIntersect(sourceP1.PL[i], sourceP1.PL[i + 1], sourceP2.Create2DPolyline(), out polyIndex);

                if (polyIndex > -1)
                {
                    GeoPoint3D gp3D = new GeoPoint3D();
                    gp3D.X = p.X;
                    gp3D.Y = p.Y;
                    gp3D.Z = getInterpolHeigth(sourceP1.PL[i], sourceP1.PL[i + 1], p);
                    polyIndex = i + 1;
                    sourceP1.InsertPointWithZ_Interpol(gp3D, polyIndex);

                    break;
                }
            }

            return polyIndex;
        }

        /// <summary>
        /// Unlike insertIntersectPoint, the crossing is inserted into poly itself, splitting its
        /// first crossed segment, with no height interpolation.
        /// </summary>
        public int addIntersectPoint(GeoPoint p1, GeoPoint p2, GeoObjectPolyline poly)
        {
            int polyIndex = -1;

            GeoPoint pi = gpIntersect(p1, p2, poly, out polyIndex);

            if (polyIndex > -1)
            {
                poly.InsertPoint(pi, polyIndex);
            }

            return polyIndex;
        }

        /// <summary>
        /// Stops at the first segment of poly met absolutely by p1 to p2 and sets polyIndex to that
        /// segment's end vertex index, which is the insert position that splits the segment.
        /// Callers check polyIndex for -1 rather than the returned point.
        /// </summary>
        public GeoPoint gpIntersect(GeoPoint p1, GeoPoint p2, GeoObjectPolyline poly, out int polyIndex)
        {

            GeoPoint gp_af = new GeoPoint();

            polyIndex = -1;

            for (int i = 0; i < (int)poly.PL.Count - 1; i++)
            {
                if (GeoTool.Get().GetMeetPoint(p1, p2, poly.PL[i], poly.PL[i + 1], ref gp_af) == GeoTool.MeetPointDef.MeetAbsolute)
                {
                    polyIndex = i + 1;
                    return gp_af;
                }
            }

            return gp_af;
        }
    }

    /// <summary>
    /// One crossing: segmentIndex1 and segmentIndex2 are the start vertex indices of the crossed
    /// segments on the first and second polyline, and p carries Z interpolated from the first.
    /// </summary>
    public class cutPoint
    {
        public int segmentIndex1;
        public int segmentIndex2;
        public GeoPoint3D p = new GeoPoint3D();

        public cutPoint() { }
    }
}
