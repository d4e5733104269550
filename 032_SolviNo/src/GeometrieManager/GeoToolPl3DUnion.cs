/*
 * Merges two closed 3D polylines into one outline, or replaces a stretch of the first one with the
 * second. addData checks the area relation, turns both inputs to positive direction and stores
 * rotated copies in poly1 and poly2. performUnion or cutPolyOneByTwo then set the height tolerance
 * and call their Local step. That step finds the 2D crossings, builds midCutRange pieces from them
 * and writes resultPoly in this order: poly1 up to the first crossing, each piece, the last
 * crossing, then the rest of poly1. This code only adds to innerAreaList, midCutRangeList and
 * resultPoly.
 */
using solsaBex;
using ralvelin;
using System;
using System.Collections.Generic;


namespace GeometrieManager
{
    public class GeoToolPl3DUnion
    {
        /// <summary>
        /// Copy of the first input, rotated by addData so that vertex 0 is not inside the second
        /// outline; resultPoly keeps its vertices before the first crossing and after the last one.
        /// </summary>
        public GeoObjectPolyline3D poly1 = new GeoObjectPolyline3D();
        /// <summary>
        /// Copy of the second input, rotated so that vertex 0 lies inside the first outline; most
        /// pieces placed between crossings take their vertices from it.
        /// </summary>
        public GeoObjectPolyline3D poly2 = new GeoObjectPolyline3D();
        /// <summary>
        /// Replaced by each findIntersectionsBetweenPolylines call; entries are ordered by poly1
        /// segment and then by poly2 segment, because of that method's loop order.
        /// </summary>
        public List<cutPoint> cutPointList = new List<cutPoint>();
        /// <summary>
        /// Set by addData from GeoToolAreaRelation.TestRelation3D; it decides which range builder
        /// runs and how crossing points are appended.
        /// </summary>
        areaRelation aR = areaRelation.no;
        /// <summary>
        /// Candidate areas between consecutive crossings, filled only when there are more than two
        /// crossings; isAreaTwoOutSide reads them.
        /// </summary>
        public List<innerArea> innerAreaList = new List<innerArea>();
        /// <summary>
        /// Pieces appended after poly1's leading part, in list order.
        /// </summary>
        List<midCutRange> midCutRangeList = new List<midCutRange>();
        public GeoObjectPolyline3D resultPoly = new GeoObjectPolyline3D();
        /// <summary>
        /// Written only by isAreaTwoOutSide: true once an inner area's gravity point lies outside
        /// both polylines, false in the branches that find an area meeting an outline or lying
        /// inside poly2.
        /// </summary>
        public bool hasHoles = false;
        /// <summary>
        /// Largest allowed height difference at a crossing. performUnion and cutPolyOneByTwo
        /// overwrite it.
        /// </summary>
        double maxZOffset = 1;

        /// <summary>
        /// Builds one new polyline per piece that holds the piece's own point objects; the leading
        /// crossing point that appendMeToPloyline adds is not included.
        /// </summary>
        public List<GeoObjectPolyline3D> MidCutRangePolylines3D
        {
            get
            {
                List<GeoObjectPolyline3D> retList = new List<GeoObjectPolyline3D>();
                GeoObjectPolyline3D myP = null;
                foreach(midCutRange mi in midCutRangeList)
                {
                    myP = new GeoObjectPolyline3D();
                    foreach (GeoPoint3D p in mi.pointList)
                    {
                        myP.PL.Add(p);
                    }
                    retList.Add(myP);
                }

                return retList;
            }
        }


        public GeoToolPl3DUnion()
        {        }

        /// <summary>
        /// Runs the same checks as performUnion and stores maxOffsetZ as the height tolerance.
        /// </summary>
        public bool cutPolyOneByTwo(GeoObjectPolyline3D p1, GeoObjectPolyline3D p2, double maxOffsetZ, out string errMssg)
        {
            errMssg = "";

            if (addData(p1, p2, out errMssg) == false)
            {
                return false;
            }

            // Set only after addData succeeds, so a rejected pair leaves the earlier tolerance in
            // place.
            maxZOffset = maxOffsetZ;

            return cutPolyOneByTwoLocal(out errMssg);
        }



        /// <summary>
        /// Needs addData first and accepts exactly two crossings; poly2 is joined the other way
        /// round from performUnionLocal. Example: crossing A on poly1 segment 2 and poly2 segment
        /// 1, crossing B on poly1 segment 5 and poly2 segment 4, poly2 with vertices 0 to 7. The
        /// result is poly1 0 to 2, A, poly2 1, 7, 6, 5, B, then poly1 from vertex 6 on.
        /// </summary>
        public bool cutPolyOneByTwoLocal(out string mssg)
        {
            mssg = "";

            // The out argument is this instance's field, so the earlier crossing list is replaced.
            if (findIntersectionsBetweenPolylines(poly1,poly2, maxZOffset, out cutPointList, out mssg) == false)
            {
                return false;
            }

            if (cutPointList.Count < 2)
            {
                mssg = "Could't find enough intersections for poly-union process!\n";
                mssg += "Number of intersections found is '" + cutPointList.Count.ToString() + "'\n";
                return false;
            }

            if (cutPointList.Count > 2)
            {
                mssg = "It is not possoble to use this method with more than two intersections\n";
                return false;
            }



            GeoPoint3D nextPoint = null;
            fillMidCutRangeCut();

            int idxFirstCut = cutPointList[0].segmentIndex1;
            // An index into cutPointList, not a vertex index.
            int idxLastCut = cutPointList.Count - 1;



            // Keeps poly1's vertices up to and including the start vertex of the first crossing's
            // segment.
            for (int i = 0; i < idxFirstCut + 1; i++)
            {
                resultPoly.PL.Add(new GeoPoint3D(poly1.PL[i]));
            }

            int idx = 0;
            foreach (midCutRange mi in midCutRangeList)
            {
                // startIdx and nextPoint matter only in the cutWithoutPoints case, where
                // appendMeToPloyline picks the crossing nearest to this poly1 vertex.
                int startIdx = mi.firstIndexOne();
                nextPoint = poly1.PL[startIdx];

                mi.appendMeToPloyline(resultPoly, aR, nextPoint, startIdx, cutPointList);

                idx++;
            }

            //append cut range
            //append cutPointOne
            resultPoly.PL.Add(new GeoPoint3D(cutPointList[idxLastCut].p));

            // Resumes after the last crossing's segment, so poly1's vertices between the two
            // crossings are left out.
            for (int i = cutPointList[idxLastCut].segmentIndex1 + 1; i < poly1.PL.Count; i++)
            {
                resultPoly.PL.Add(new GeoPoint3D(poly1.PL[i]));
            }

            return true;
        }





        /// <summary>
        /// Same flow as cutPolyOneByTwo, but performUnionLocal also accepts any even number of
        /// crossings above two.
        /// </summary>
        public bool performUnion(GeoObjectPolyline3D p1, GeoObjectPolyline3D p2, double maxOffsetZ, out string errMssg)
        {
            errMssg = "";

            if (addData(p1, p2, out errMssg) == false)
            {
                return false;
            }

            maxZOffset = maxOffsetZ;

            return performUnionLocal(out errMssg);
        }

        /// <summary>
        /// Accepts only the eight relations in the first switch; any other relation, including
        /// oneInside, twoInside and notClosedError, returns false with a message. On success it
        /// calls SetToPositiveDirection on the caller's polylines before the rotated copies are
        /// made.
        /// </summary>
        public bool addData(GeoObjectPolyline3D p1, GeoObjectPolyline3D p2, out string errMssg)
        {
            errMssg = "";

            aR = GeometrieManager.GeoToolAreaRelation.TestRelation3D(p1, p2);

            bool testR = true;

            switch (aR)
            { 
                case areaRelation.oneToTwoBoundary:
                    testR = false;
                    break;
                case areaRelation.twoToOneBoundary:
                    testR = false;
                    break;
                case areaRelation.twoIdentical:
                    testR = false;
                    break;
                case areaRelation.oneOutSide:
                    testR = false;
                    break;
                case areaRelation.twoOutSide:
                    testR = false;
                    break;
                case areaRelation.cut:
                    testR = false;
                    break;
                case areaRelation.cutWithoutPoints:
                    testR = false;
                    break;
                case areaRelation.specialCut:
                    testR = false;
                    break;
            }

            // testR is still true only when the relation matched none of the accepted cases.
            if (testR == true)
            {
                if(aR == areaRelation.notClosedError)
                {
                    errMssg = "Error! One or both polylines are not closed!\nUnion process cancelled or not valid!\n";
                }
                else
                {
                    errMssg = "Given polylines do not have the correct relation.\n";
                    switch (aR)
                    {
                        case areaRelation.oneInside:
                            errMssg += "Polyline one is fully inside of polyline two, please call the method vice versa.\n";
                            break;
                        case areaRelation.twoInside:
                            errMssg += "Polyline two is fully inside of polyline one, please call the method vice versa.\n";
                            break;
                        default:
                            break;
                    }
                }
                return false;

             }

            p1.SetToPositiveDirection();
            p2.SetToPositiveDirection();

            // resultPoly begins with poly1's vertex 0, so the rotation puts a vertex that is not
            // inside p2 at that place.
            poly1 = testStartPointInside(p1, p2, false);
            poly2 = testStartPointInside(p2, p1, true);

            //P1 ist die zu schneidene Polyline
            return true;
        }

        /// <summary>
        /// Needs addData first. Two crossings give one piece from poly2. A larger count must be
        /// even and first yields inner areas, which decide through isAreaTwoOutSide whether one
        /// piece spans from the first to the last crossing or the pieces alternate between poly2
        /// and poly1. Example: A on poly1 segment 2 and poly2 segment 1, B on poly1 segment 5 and
        /// poly2 segment 4. The result is poly1 0 to 2, A, poly2 2 to 4, B, then poly1 from vertex
        /// 6 on.
        /// </summary>
        public bool performUnionLocal(out string mssg)
        {
            mssg = "";

            if (findIntersectionsBetweenPolylines(poly1, poly2, maxZOffset, out cutPointList, out mssg) == false)
            {
                return false;
            }

            if (cutPointList.Count < 2)
            {
                mssg = "Could't find enough intersections for poly-union process!\n";
                mssg += "Number of intersections found is '"+ cutPointList.Count.ToString()+"'\n";
                return false;
            }


            if (cutPointList.Count > 2)
            {
                if(cutPointList.Count % 2 != 0)
                {
                    mssg = "It is not possible to have uneven number of intersections.\n";
                    return false;
                }

                // Pairs consecutive crossings, in poly1 order, into candidate areas.
                createInnerAreaList();
            }


            GeoPoint3D nextPoint = null;
            // Always true with two crossings, so that case never looks at inner areas.
            bool isOuterArea = isAreaTwoOutSide();
            fillMidCutRangeList(isOuterArea);

            int idxFirstCut = cutPointList[0].segmentIndex1;
            int idxLastCut = cutPointList.Count - 1;

            for (int i = 0; i < idxFirstCut + 1; i++)
            {
                resultPoly.PL.Add(new GeoPoint3D(poly1.PL[i]));
            }

            int idx = 0;
            foreach(midCutRange mi in midCutRangeList)
            {
                int startIdx = mi.firstIndexOne();
                nextPoint = poly1.PL[startIdx];

                mi.appendMeToPloyline(resultPoly, aR, nextPoint, startIdx, cutPointList);

                idx++;
            }

            //append cut range
            //append cutPointOne
            if (aR != areaRelation.cutWithoutPoints)
            {
                resultPoly.PL.Add(new GeoPoint3D(cutPointList[idxLastCut].p));
            }
            else
            {
                int idxPoly1 =  cutPointList[idxLastCut].segmentIndex1;
                cutPoint lastOne = GeometrieManager.GeoToolPl3DUnion.midCutRange.getCutPointByDistance(poly1.PL[idxPoly1], idxPoly1, cutPointList, false);
                resultPoly.PL.Add(new GeoPoint3D(lastOne.p));
            }


            // Copies the vertices after the last crossing's segment through poly1's final vertex.
            for (int i = cutPointList[idxLastCut].segmentIndex1 + 1; i < poly1.PL.Count; i++)
            {
                resultPoly.PL.Add(new GeoPoint3D(poly1.PL[i]));
            }

            return true;
        }


        /// <summary>
        /// With crossings c0 to c3 this builds areas from (c0,c1), (c1,c2) and (c2,c3); each is
        /// kept only if isClosed2D reports true.
        /// </summary>
        private void createInnerAreaList()
        {
            for (int i = 0; i < cutPointList.Count - 1; i++)
            {
                createInnerArea(cutPointList[i], cutPointList[i + 1]);
            }
        }

        /// <summary>
        /// The outline runs from p1 along poly1 to p2, then along poly2 from the vertex after p2's
        /// segment to the start vertex of p1's segment. Example: p1 on poly1 segment 2 and poly2
        /// segment 6, p2 on poly1 segment 4 and poly2 segment 3. This gives p1, poly1 3 and 4, p2,
        /// then poly2 4, 5 and 6.
        /// </summary>
        private void createInnerArea(cutPoint p1, cutPoint p2)
        {
            GeoObjectPolyline3D myInnerArea = new GeoObjectPolyline3D();

            myInnerArea.PL.Add(p1.p);

            for (int i = p1.segmentIndex1 + 1; i < p2.segmentIndex1 + 1; i++) 
            { 
                myInnerArea.PL.Add(poly1.PL[i]);
            }

            myInnerArea.PL.Add(p2.p);

            // True only when p1's poly2 segment is below p2's and another crossing lies strictly
            // between them; the walk then goes past poly2's end instead. Example: p2 on segment 5,
            // p1 on segment 1 and a third crossing on 3 give poly2 6 to the end, then vertex 1.
            if (!wayHasOtherCuts(p2.segmentIndex2, p1.segmentIndex2, p1))
            { 
                for (int i = p2.segmentIndex2 + 1; i < p1.segmentIndex2 + 1; i++)
                {
                    myInnerArea.PL.Add(poly2.PL[i]); 
                }
            }
            else
            {
                // In the wrap case, the walk starts at the vertex after p2.segmentIndex2, and
                // skips vertex 0 of poly2 because it repeats the last vertex of the closed
                // outline.
                for (int i = p2.segmentIndex2 + 1; i < poly2.PL.Count; i++)
                {
                    myInnerArea.PL.Add(poly2.PL[i]);
                }
                for (int i = 1; i < p1.segmentIndex2 + 1; i++)
                {
                    myInnerArea.PL.Add(poly2.PL[i]);
                }

            }

            if (myInnerArea.isClosed2D() == true)
            {
                innerArea ia = new innerArea(myInnerArea);
                innerAreaList.Add(ia);
            }

        }

        /// <summary>
        /// Looks for poly2 segment indices strictly between StartIndex and endIndex and skips p1 by
        /// reference, since cutPoint does not override Equals. When StartIndex is not below
        /// endIndex, no index fits and the result is false.
        /// </summary>
        private bool wayHasOtherCuts(int endIndex, int StartIndex, cutPoint p1)
        {
            foreach (cutPoint cp in cutPointList)
            {
                if (!cp.Equals(p1))
                {
                    if (cp.segmentIndex2 > StartIndex && cp.segmentIndex2 < endIndex) 
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Tests gP against the 2D projection of poly, using a new GeoToolInside on each call.
        /// </summary>
        private bool isPointInsideOf(GeoObjectPolyline3D poly, GeoPoint gP)
        {
            GeoToolInside gTI = new GeoToolInside();
            bool test = gTI.AddLine(poly.Create2DPolyline());

            return gTI.CheckPointInside(gP);
        }

        /// <summary>
        /// Decides whether a single forward poly2 piece from the first to the last crossing is
        /// used. Exactly two crossings give true and cutWithoutPoints gives false. Otherwise the
        /// result is true only if some inner area's gravity point lies inside neither polyline;
        /// with no inner areas the result is false.
        /// </summary>
        private bool isAreaTwoOutSide()
        {
            if(cutPointList.Count == 2)
            {
                return true;
            }

            if(aR == areaRelation.cutWithoutPoints)
            {
                return false;
            }

            bool test = false;
            
            
                if (innerAreaList.Count > 0)
                {
                    foreach (innerArea ia in innerAreaList)
                    {

                        // Only with four crossings: an area whose innerParallel meets either
                        // outline in 2D ends the check with false.
                        if (cutPointList.Count == 4)
                        {
                            if (ia.innerParallel.HasIntersections(poly1.Create2DPolyline(), -0.005))
                            {
                                hasHoles = false;
                                return false;
                            }

                            if (ia.innerParallel.HasIntersections(poly2.Create2DPolyline(), -0.005))
                            {
                                hasHoles = false;
                                return false;
                            }
                        }


                        // Areas whose gravity point lies inside poly1 are skipped and leave test
                        // unchanged.
                        if (isPointInsideOf(poly1, ia.GravityPoint))
                        {
                            continue;
                        }

                        // An area inside poly2 sets false but the loop goes on, so a later area
                        // outside both polylines can still give true.
                        if (isPointInsideOf(poly2, ia.GravityPoint))
                        {
                            hasHoles = false;
                            test = false;
                        }
                        else
                        {
                            hasHoles = true;
                            test = true;
                            break;
                        }

                    }
                }

            return test;
        }


        /// <summary>
        /// Returns a copy whose vertex 0 is inside other when isInside is true, or not inside when
        /// it is false. If vertex 0 already fits, the result is a plain copy; otherwise the last
        /// fitting vertex, searched from the end, becomes the new start. Example: vertices 0 to 5
        /// with 5 repeating 0, and 3 the last fit, give the order 3, 4, 5, 1, 2, 3. If no vertex
        /// fits, cutIndex stays 0 and the vertices are copied in their order.
        /// </summary>
        private GeoObjectPolyline3D testStartPointInside(GeoObjectPolyline3D toTest, GeoObjectPolyline3D other, bool isInside)
        {
            GeoObjectPolyline3D newP = null;
            GeoToolInside gTI = new GeoToolInside();
            bool test = gTI.AddLine(other.Create2DPolyline());

            if (gTI.CheckPointInside(toTest.PL[0]) == isInside)
            {
                newP = toTest.CreateCopy();
                return newP;
            }

            newP = new GeoObjectPolyline3D();

            int cutIndex = 0;

            for (int i = toTest.PL.Count - 1; i > -1; i--)
            {
                if (gTI.CheckPointInside(toTest.PL[i]) == isInside)
                {
                    cutIndex = i;
                    break;
                }
            }

            //fill newPoly

            for (int i = cutIndex; i < toTest.PL.Count; i++)
            {
                newP.PL.Add(new GeoPoint3D(toTest.PL[i]));
            }

            for (int i = 1; i < cutIndex + 1; i++)
            {
                newP.PL.Add(new GeoPoint3D(toTest.PL[i]));
            }

            return newP;
        }



        /// <summary>
        /// Tests every segment of the first 2D projection against every segment of the second; only
        /// meets reported as MeetAbsolute count. A height error, or a height difference above
        /// maxZOffset, aborts the whole search with false. When nothing is found, the result is
        /// false with the initial message. The maxZOffset parameter hides the field of the same
        /// name.
        /// </summary>
        public bool findIntersectionsBetweenPolylines(GeoObjectPolyline3D sourceP13D, GeoObjectPolyline3D sourceP23D, double maxZOffset, out List<cutPoint> cutPointList, out string mssg)
        {
            GeoPoint meetPoint = null;
            cutPointList = new List<cutPoint>();
            bool retVar = false; //gibt es einen Schnittpunkt?
            var P1 = sourceP13D.Create2DPolyline();
            var P2 = sourceP23D.Create2DPolyline();
            
            double height1 = 0;
            double height2 = 0;

            mssg = "No intersection point found!\n" +
                   "Polyline is not valid and do not cut others.";

            for (int i = 0; i < P1.PL.Count - 1; i++)
            {
                for (int j = 0; j < P2.PL.Count - 1; j++)
                {
                    meetPoint = new GeoPoint();
                    if (GeoTool.Get().GetMeetPoint(P1.PL[i], P1.PL[i + 1], P2.PL[j], P2.PL[j + 1], ref meetPoint) == GeoTool.MeetPointDef.MeetAbsolute)
                    {
                        //Höhen am Schnittpunkt vergleichen
                        height1 = getInterpolHeight(sourceP13D.PL[i], sourceP13D.PL[i+1], meetPoint, out mssg);
                        // getInterpolHeight clears mssg on success, so a non-empty message means
                        // it caught an exception.
                        if (mssg != string.Empty)
                        {
                            return false;
                        }

                        height2 = getInterpolHeight(sourceP23D.PL[j], sourceP23D.PL[j+1], meetPoint, out mssg);
                        if (mssg != string.Empty)
                        {
                            return false;
                        }

                        // With maxZOffset 1, heights 10.2 and 11.3 differ by 1.1, and the search
                        // stops.
                        if(Math.Abs(height1 - height2) > maxZOffset)
                        {
                            //Zu großer HöhenUnterschied
                            mssg = "the altitudinal difference of one intersection-point  is too big!\n";
                            return false;
                        }

                        var tmpCutPoint = new cutPoint();
                        tmpCutPoint.p.X = meetPoint.X;
                        tmpCutPoint.p.Y = meetPoint.Y;
                        // The height is the mean of both heights, rounded to three decimals: 10.2
                        // and 10.6 give 10.4.
                        tmpCutPoint.p.Z = Math.Round((height1+height2)/2, 3);
                        tmpCutPoint.segmentIndex1 = i;
                        tmpCutPoint.segmentIndex2 = j;
                        cutPointList.Add(tmpCutPoint);
                        retVar = true;
                        // Clears the initial no-crossing message once a crossing is stored.
                        mssg = "";
                    }
                }
            }
            return retVar;
        }

        /// <summary>
        /// Interpolates Z linearly by the 2D distance from p1 along the segment and rounds it to
        /// three decimals. Example: p1.Z 100, p2.Z 104, segment length 10 and meet point 2.5 from
        /// p1 give 101. A caught exception becomes the message, and 0 is returned.
        /// </summary>
        private double getInterpolHeight(GeoPoint3D p1, GeoPoint3D p2, GeoPoint pCut, out string mssg)
        {
            mssg = "";
            double height = 0;
            try
            {
                double distTotal = GeometrieManager.GeoTool.Get().CoordDistance2D(p1.X, p1.Y, p2.X, p2.Y);
                double distCut = GeometrieManager.GeoTool.Get().CoordDistance2D(p1.X, p1.Y, pCut.X, pCut.Y);
                height = p1.Z + (((p2.Z - p1.Z) / distTotal) * distCut);
            }
            catch (Exception e)
            {
                mssg = e.Message;
            }

            return Math.Round(height,3);
        }


        /// <summary>
        /// Builds the single reversed poly2 piece between the first and last crossing, used by
        /// cutPolyOneByTwoLocal.
        /// </summary>
        private void fillMidCutRangeCut()
        {
            midCutRange ci = new midCutRange(cutPointList[0], cutPointList[cutPointList.Count - 1]);
            ci.createStandardRangeInvers(poly2, aR);
            midCutRangeList.Add(ci);
        }

        /// <summary>
        /// An outer area gives one forward poly2 piece from the first to the last crossing.
        /// cutWithoutPoints gives one crossed piece, which needs four crossings. Otherwise there is
        /// one piece per consecutive pair, starting on poly2 and alternating, so four crossings
        /// give poly2, poly1 and poly2 pieces.
        /// </summary>
        private void fillMidCutRangeList(bool isOuterArea)
        {
            midCutRange ci = null;

            if (isOuterArea)
            {
                ci = new midCutRange(cutPointList[0], cutPointList[cutPointList.Count - 1]);
                ci.createStandardRange(poly2, aR);
                midCutRangeList.Add(ci);
                return;
            }

            if (aR == areaRelation.cutWithoutPoints)
            {
                ci = new midCutRange(cutPointList[0], cutPointList[cutPointList.Count - 1]);
                ci.createCrossedCutRange(poly1, poly2, cutPointList);
                midCutRangeList.Add(ci);
                return;
            }



            bool useSecondPoly = true;

            for (int i = 0; i < cutPointList.Count-1; i++)
            { 
                ci = new midCutRange(cutPointList[i], cutPointList[i+1]);
                ci.createMultiCutRange(poly1, poly2, useSecondPoly);
                midCutRangeList.Add(ci);

                if(useSecondPoly == true)
                {
                    useSecondPoly = false;
                }
                else
                {
                    useSecondPoly = true;
                }

            }
        }


        #region supplementary classes




        /// <summary>
        /// A crossing: segmentIndex1 and segmentIndex2 are the start-vertex indices of the crossed
        /// segments in the first and second polyline, and p is the 2D meet point with the averaged
        /// height.
        /// </summary>
        public class cutPoint : System.IComparable<cutPoint>
        {
            public int segmentIndex1;
            public int segmentIndex2;
            public GeoPoint3D p = new GeoPoint3D();
            public cutPoint() { }

            /// <summary>
            /// Orders by segmentIndex1 only, so two crossings on the same poly1 segment compare as
            /// equal whatever their position.
            /// </summary>
            public int CompareTo(cutPoint other)
            {
                int retVar = 0;

                if (this.segmentIndex1 < other.segmentIndex1)
                {
                    retVar = -1;
                }
                else if(this.segmentIndex1 > other.segmentIndex1)
                {
                    retVar = 1;
                }

                return retVar;
            }
        }

        /// <summary>
        /// One piece inserted at its firstCut: pointList holds vertices only, and
        /// appendMeToPloyline puts the crossing point in front of them.
        /// </summary>
        public class midCutRange
        {
            cutPoint firstCut = null;
            cutPoint secondCut = null;
            public List<GeoPoint3D> pointList = new List<GeoPoint3D>();


            public midCutRange(cutPoint firstCutPoint, cutPoint secondCutPoint)
            {
                firstCut = firstCutPoint;
                secondCut = secondCutPoint;
            }

            public int firstIndexOne()
            {
                return firstCut.segmentIndex1;
            }

            /// <summary>
            /// Walks poly2 backwards, from the first crossing's segment down to index 1, then from
            /// its last vertex down to the second crossing's segment. It keeps the vertices
            /// outside the span between the two crossing segments, which is the way round the other
            /// side of the closed outline.
            /// </summary>
            public void createStandardRangeInvers(GeoObjectPolyline3D poly2, areaRelation aR)
            {
                for (int i = firstCut.segmentIndex2; i > 0; i--)
                {
                    pointList.Add(new GeoPoint3D(poly2.PL[i]));
                }
                for (int i = poly2.PL.Count - 1; i > secondCut.segmentIndex2; i--)
                {
                    pointList.Add(new GeoPoint3D(poly2.PL[i]));
                }
            }

            /// <summary>
            /// Copies the poly2 vertices after firstCut's segment up to and including secondCut's
            /// segment start vertex; segments 1 and 4 give vertices 2, 3 and 4. For specialCut it
            /// wraps past poly2's end, skips vertex 0 and stops before secondCut.segmentIndex2.
            /// </summary>
            public void createStandardRange(GeoObjectPolyline3D poly2, areaRelation aR)
            {
                if(aR != areaRelation.specialCut)
                {
                    for (int i = firstCut.segmentIndex2 + 1; i < secondCut.segmentIndex2 + 1; i++)
                    {
                        pointList.Add(new GeoPoint3D(poly2.PL[i]));
                    }
                }
                else
                {
                    for (int i = firstCut.segmentIndex2 + 1; i < poly2.PL.Count; i++)
                    {
                        pointList.Add(new GeoPoint3D(poly2.PL[i]));
                    }

                    for (int i = 1; i < secondCut.segmentIndex2; i++)
                    {
                        pointList.Add(new GeoPoint3D(poly2.PL[i]));
                    }
                }
            }

                /// <summary>
                /// Copies, from poly1 or poly2, the vertices after the first crossing's segment up
                /// to the second crossing's segment start; there is no wrap, so a second index not
                /// above the first gives an empty piece.
                /// </summary>
                public void createMultiCutRange(GeoObjectPolyline3D poly1, GeoObjectPolyline3D poly2, bool useSecondPoly)
            {
                if (useSecondPoly == false)
                {
                    for (int i = firstCut.segmentIndex1 + 1; i < secondCut.segmentIndex1 + 1; i++)
                    {
                        pointList.Add(new GeoPoint3D(poly1.PL[i]));
                    }
                }
                else
                {
                    for (int i = firstCut.segmentIndex2 + 1; i < secondCut.segmentIndex2 + 1; i++)
                    {
                        pointList.Add(new GeoPoint3D(poly2.PL[i]));
                    }
                }
            }

            /// <summary>
            /// Returns the two crossings' poly2 segment indices, with the crossing nearer to
            /// startPoint first; on equal distances cp2 comes first.
            /// </summary>
            void getsecodPolyIndices(GeoPoint3D startPoint, cutPoint cp1, cutPoint cp2, out int firstIndex, out int secondIndex)
            {
                double dist1 = GeometrieManager.GeoTool.Get().PointDistance(startPoint, cp1.p);
                double dist2 = GeometrieManager.GeoTool.Get().PointDistance(startPoint, cp2.p);

                if (dist1 < dist2)
                {
                    firstIndex = cp1.segmentIndex2;
                    secondIndex = cp2.segmentIndex2;
                }
                else
                {
                    firstIndex = cp2.segmentIndex2;
                    secondIndex = cp1.segmentIndex2;
                }
            }

            /// <summary>
            /// Needs at least two crossings on poly1 segment startpointIndex or it throws; with
            /// more, the first one in list order is compared with the last. isNearest true returns
            /// the one closer to startPoint and false returns the farther one; on a tie endCP
            /// counts as nearer.
            /// </summary>
            public static cutPoint getCutPointByDistance(GeoPoint3D startPoint, int startpointIndex, List<cutPoint> cutPointList, bool isNearest)
            {
                cutPoint startCP = null;
                cutPoint endCP = null;



                foreach (cutPoint cp in cutPointList)
                {
                    if (cp.segmentIndex1 == startpointIndex)
                    {
                        if (startCP == null)
                        {
                            startCP = cp;
                        }
                        else
                        {
                            endCP = cp;
                        }
                    }
                }

                if(startCP == null || endCP == null)
                {
                    throw new Exception("Could not find cut-point for that segment/point-index!");
                }

                double dist1 = GeometrieManager.GeoTool.Get().PointDistance(startPoint, startCP.p);
                double dist2 = GeometrieManager.GeoTool.Get().PointDistance(startPoint, endCP.p);

                if (dist1 < dist2)
                {
                    if(isNearest == true)
                    {
                        return startCP;
                    }
                    else
                    {
                        return endCP;
                    }
                }
                else
                {
                    if (isNearest == true)
                    {
                        return endCP;
                    }
                    else
                    {
                        return startCP;
                    }
                }
            }

            /// <summary>
            /// Uses crossings 0 to 3: first the poly2 walk between crossings 0 and 1, wrapping past
            /// poly2's end and skipping vertex 0 when the order runs backwards. Then come the
            /// farther crossing on crossing 0's poly1 segment, poly1 vertices after crossing 1's
            /// segment up to crossing 2's, the nearer crossing on crossing 2's segment, and the
            /// poly2 walk for crossings 2 and 3. Each getCutPointByDistance call throws unless two
            /// crossings share that poly1 segment.
            /// </summary>
            public void createCrossedCutRange(GeoObjectPolyline3D poly1, GeoObjectPolyline3D poly2, List<cutPoint> cutPointList)
            {
                if (cutPointList.Count < 4)
                {
                    throw new Exception("You need four cut points to create an all crossed cut range!");
                }

                GeoPoint3D startPoint1;
                GeoPoint3D startPoint2;
                int firstIndexOne = 0;
                int secondIndexOne = 0;
                int segmentIndexOne = 0;
                int firstIndexTwo = 0;
                int secondIndexTwo = 0;
                int segmentIndexTwo = 0;

                startPoint1 = poly1.PL[cutPointList[0].segmentIndex1];
                getsecodPolyIndices(startPoint1, cutPointList[0], cutPointList[1], out firstIndexOne, out secondIndexOne);
                segmentIndexOne = cutPointList[1].segmentIndex1;

                segmentIndexTwo = cutPointList[2].segmentIndex1;
                startPoint2 = poly1.PL[cutPointList[2].segmentIndex1];
                getsecodPolyIndices(startPoint2, cutPointList[2], cutPointList[3], out firstIndexTwo, out secondIndexTwo);

                if (secondIndexOne > firstIndexOne)
                {
                    for (int i = firstIndexOne + 1; i < secondIndexOne + 1; i++)
                    {
                        pointList.Add(new GeoPoint3D(poly2.PL[i]));
                    }
                }
                else
                {
                    for (int i = firstIndexOne + 1; i < poly2.PL.Count; i++)
                    {
                        pointList.Add(new GeoPoint3D(poly2.PL[i]));
                    }

                    for (int i = 1; i < secondIndexOne + 1; i++)
                    {
                        pointList.Add(new GeoPoint3D(poly2.PL[i]));
                    }
                }


                //first cut-point special 2. point of poly1
                pointList.Add(new GeoPoint3D(getCutPointByDistance(startPoint1, cutPointList[0].segmentIndex1, cutPointList, false).p));

                for(int i = segmentIndexOne+1; i < segmentIndexTwo + 1; i++)
                {
                    pointList.Add(new GeoPoint3D(poly1.PL[i]));
                }


                //first cut-point special but now 1. nearest point of poly1
                pointList.Add(new GeoPoint3D(getCutPointByDistance(startPoint2, cutPointList[2].segmentIndex1, cutPointList, true).p));



                if (firstIndexTwo < secondIndexTwo)
                {
                    for (int i = firstIndexTwo + 1; i < secondIndexTwo + 1; i++)
                    {
                        pointList.Add(new GeoPoint3D(poly2.PL[i]));
                    }
                }
                else
                {
                    for (int i = firstIndexTwo + 1; i < poly2.PL.Count; i++)
                    {
                        pointList.Add(new GeoPoint3D(poly2.PL[i]));
                    }

                    for (int i = 1; i < secondIndexTwo + 1; i++)
                    {
                        pointList.Add(new GeoPoint3D(poly2.PL[i]));
                    }
                }
            }

            /// <summary>
            /// In the cutWithoutPoints case the crossing is added as the same object held in
            /// cutPointList, and the pointList entries are always added without copying, so
            /// resultPoly shares those points.
            /// </summary>
            public void appendMeToPloyline(GeoObjectPolyline3D resultPoly, areaRelation ar, GeoPoint3D startPoint, int startpointIndex, List<cutPoint> cutPointList)
            {
                if (ar != areaRelation.cutWithoutPoints)
                {
                    resultPoly.PL.Add(new GeoPoint3D(firstCut.p));
                }
                else
                {
                    resultPoly.PL.Add(getCutPointByDistance(startPoint, startpointIndex, cutPointList, true).p);
                }

                foreach (GeoPoint3D p3D in pointList)
                {
                    resultPoly.PL.Add(p3D);
                }

            }

        }

        #endregion
    }

}
