/*
 * Removes self-intersections from a line and returns the closed pieces that remain.
 * RemoveSelfIntersections turns the vertices into linked segments, intersects every pair of
 * non-neighbouring segments and records each crossing as a CutPoint on both segments. It then
 * splits and orders the segments and collapses interleaved loops in RemoveMultiCuts. Each
 * remaining cut point traces closed lines, and removeUnusedPolylines drops degenerate, wrongly
 * oriented or nested ones while booking their vertices as deleted. With Concentrate, each kept
 * line gets duplicate vertices for those deletions and MoveStart rotates it back to the original
 * start; GetSelfIntersectionsMainResult keeps the largest piece.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using valtenia.VectorGeometry;
using ixderen;
using solsaBex;
using GeometrieManager;

namespace torvaRel
{
    /// <summary>
    /// CallCreateVertex makes every vertex a ParallelVertex. cutPointCreated is the cut point a
    /// traced line started from, and is null for lines built by GetResultLine.
    /// </summary>
    public class ParallelCreationLine : CommonDataNamedLine
    {
        private CutPoint cutPointCreated;


        public ParallelCreationLine()
        {
        }

        public ParallelCreationLine(CutPoint PointCreatedAt)
        {
            cutPointCreated = PointCreatedAt;
        }

        public CutPoint CutPointCreated { get { return cutPointCreated; } }

        public override CommonDataLineVertex CallCreateVertex()
        {
            return new ParallelVertex();
        }

        protected override void SetAllGuidsNewInternal()
        {
            base.SetAllGuidsNewInternal();
            // alle cutPoints bleiben bei der Erstellung intakt sonst sollte die Benamung neu gebildet werden
        }

        /// <summary>
        /// Collects, in vertex order, the cut points carried by vertices other than the creating
        /// one; a point met at several vertices appears several times.
        /// </summary>
        public List<CutPoint> GetAllOtherCutPoints()
        {
            List<CutPoint> cPoints = new List<CutPoint>();
            foreach (ParallelVertex v in VertexList)
            {
                if (v.Cpoint != null)
                {
                    if (!v.Cpoint.Equals(cutPointCreated))
                    {
                        cPoints.Add(v.Cpoint);
                    }
                }
            }
            return cPoints;
        }

        /// <summary>
        /// Rotates the closed vertex list so that it starts at the vertex before the first one
        /// flagged IsOriginalStartVertex, which is where the flagged segment begins. Example:
        /// [v0,v1,v2,v3,v0] with v3 flagged gives indexStart 2. Dropping the closing copy,
        /// appending v0 and v1 and removing indices 1 and 0 leaves [v2,v3,v0,v1], and Close() then
        /// closes the ring again. With no flagged vertex the list is unchanged.
        /// </summary>
        public void MoveStart()
        {
            int indexStart = -99;
            for (int index = 0; index < VertexList.Count; index++)
            {
                if (VertexList[index] is ParallelVertex curVertex)
                {
                    if (curVertex.IsOriginalStartVertex)
                    {
                        indexStart = index - 1;  // die anschliesende Vorletzte wird zur neuen Startvertex 
                        break;
                    }
                }
            }
            if (indexStart > -99)
            {
                VertexList.RemoveAt(VertexList.Count - 1);
                //die alten Punkte oben anhängen
                for (int index = 0; index < indexStart; index++)
                {
                    VertexList.Add(VertexList[index]);
                }
                for (int index = indexStart - 1; index > -1; index--)
                {
                    VertexList.RemoveAt(index);
                }
                Close();

            }

        }

        /// <summary>
        /// An empty result occurs only when crossings were found but no traced piece survived,
        /// since a line without crossings comes back as itself. In that case the user is told and
        /// null is returned. With several pieces, the largest CalculateSimpelArea2D wins, and on a
        /// tie the first one wins.
        /// </summary>
        public CommonDataNamedLine GetSelfIntersectionsMainResult(CommonDataNamedLine origin, bool Concentrate)
        {
            var results = RemoveSelfIntersections(origin, Concentrate);

            if (results.Count == 0)
            {

                var dres = garvotorMessageBox.ShowMessage("keine innere Schnittpunkte gefunden!", "Parallelisieren", null);

                return null;
            }
            if (results.Count == 1)
            {
                return results[0];
            }
            int indexOverTakingLine = -1;
            double simpleAreaCurrent = 0;
            double simpletAreaMax = 0;

            for (int i = 0; i < results.Count; i++)
            {
                simpleAreaCurrent = results[i].CalculateSimpelArea2D();
                if (simpleAreaCurrent > simpletAreaMax)
                {
                    indexOverTakingLine = i;
                    simpletAreaMax = simpleAreaCurrent;
                }
            }
            return results[indexOverTakingLine];
        }




        /// <summary>
        /// Builds an open chain from the start of the first segment followed by the end of each
        /// segment, so n segments give n+1 vertices.
        /// </summary>
        private ParallelCreationLine GetResultLine(List<SegmentObject> OrderedList)
        {

            ParallelCreationLine retLine = new ParallelCreationLine(null);
            ParallelVertex vStart = new ParallelVertex((InterfacePointBase)OrderedList[0].Curve.GetStartpoint());
            retLine.VertexList.Add(vStart);
            foreach (SegmentObject seg in OrderedList)
            {
                retLine.VertexList.Add(new ParallelVertex((InterfacePointBase)seg.Curve.GetEndpoint()));
            }
            return retLine;
        }

        /// <summary>
        /// entweder stewllen die CutPoint nach 2xmax Punkte im dictionary eine Region dar
        /// mit nur 2 Schnittpunkten wird nur ein Schnitt gezählt
        /// </summary>
        /// <param name="CutsToDelete"></param>
        /// <returns></returns>
        private bool regionHasFinished(List<CutPoint> CutsToDelete)
        {
            // Wenn die Anzahl der Cutpoints unpaar ist, wird noch eine verschachtelte Region durchlaufen
            if ((CutsToDelete.Count % 2) != 0)
            {
                return false;
            }


            //erkennung 1er
            foreach (var cs in CutsToDelete)
            {
                // Counts matches by reference; a point seen exactly once means a loop has not been
                // closed. Example: [A,B,B,A] passes, [A,B,C,A] fails on B, and [A,B,A] already
                // failed on its odd count.
                int hmm = 0;
                foreach (var c1 in CutsToDelete)
                {
                    if (cs.Equals(c1))
                        hmm++;
                }
                if (hmm == 1)
                {
                    //es findet ein punkt kein gegenstück
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Scans backwards for the last segment that starts at a crossing. RemoveMultiCuts compares
        /// that point with the first crossing to spot the region that wraps around the end of the
        /// list.
        /// </summary>
        private CutPoint GetLast(List<SegmentObject> OrderedList)
        {

            for (int i = OrderedList.Count - 1; i > -1; i--)
            {
                if (OrderedList[i].StartsAtCutPoint != null)
                {
                    return OrderedList[i].StartsAtCutPoint;
                }
            }
            return null;

        }

        /// <summary>
        /// Walks the ordered segments and opens a region at the predecessor of its first crossing,
        /// collecting every cut point met. A region is collapsed when each collected point has been
        /// met twice and the list does not start and end with the same point, as in [A,B,A,B].
        /// Collapsing trims the segment before the region and the current segment to their mutual
        /// crossing and links them, removes the region's cut points from the dictionary, and drops
        /// its segments after the loop. A region that returns to its start, such as [A,A] or
        /// [A,B,B,A], is kept for tracing.
        /// </summary>
        private void RemoveMultiCuts(List<SegmentObject> OrderedList, Dictionary<(int, int), CutPoint> CutPoints)
        {
            GeoToolIntersection gInter = new GeoToolIntersection();
            SegmentObject lastOverstep = null;
            List<CutPoint> cutsToDelete = new List<CutPoint>();
            List<SegmentObject> segmentsDeleted = new List<SegmentObject>(); //kandidaten
            List<SegmentObject> segmentsFinalDeleted = new List<SegmentObject>();
            CutPoint lastCut = null;
            if (CutPoints.Count > 0)
                lastCut = GetLast(OrderedList);
            int cc = 0;
            foreach (SegmentObject scur in OrderedList)
            {
                if (scur.StartsAtCutPoint != null)
                {
                    cc++;
                    if (cc == 1)
                    {
                        if (lastCut != null)
                        {
                            if (scur.StartsAtCutPoint.Equals(lastCut))
                            {
                                continue;//die erste region darf nicht auf ungültigkeit geprüft werden
                            }
                        }
                    }

                    if (cutsToDelete.Count == 0)
                    {
                        lastOverstep = scur.Predecessor;

                        segmentsDeleted.Clear();
                    }

                    cutsToDelete.Add(scur.StartsAtCutPoint);

                    if (regionHasFinished(cutsToDelete))
                    {
                        if (!IsReturnedToStart(cutsToDelete))
                        {

                            //neuen Berüungspunkt des letzten, dem derzeitigen segments finden...
                            if (gInter.FindCutPoint(lastOverstep.Curve, scur.Curve, GeoToolIntersection.PerformMode.OnlyAbsolutePoints, lastOverstep.Curve.GetEndpoint(), out GeoPoint cPoint))
                            {
                                // If no such crossing is found (OnlyAbsolutePoints, with
                                // lastOverstep's old end as reference), nothing is trimmed. The
                                // collected points then stay, and the region grows with the
                                // following crossings.
                                lastOverstep.Curve.SetEndpoint(cPoint);
                                scur.Curve.SetStartpoint(cPoint);
                                scur.StartsAtCutPoint = null;
                                lastOverstep.Succsessor = scur;
                                scur.Predecessor = lastOverstep;


                                foreach (CutPoint cP in cutsToDelete)
                                {
                                    // A point is removed under every key that maps to it, so the
                                    // later count check in RemoveSelfIntersections sees the
                                    // collapse.
                                    var cpoints = CutPoints.Where(
                                        kvp => kvp.Value.Equals(cP)).ToList();

                                    foreach (var item in cpoints)
                                    {
                                        CutPoints.Remove(item.Key);
                                    }
                                }
                                cutsToDelete.Clear();
                                foreach (var s in segmentsDeleted)
                                {
                                    segmentsFinalDeleted.Add(s);
                                }
                                segmentsDeleted.Clear();

                            }



                        }
                        else
                        {
                            cutsToDelete.Clear();
                            segmentsDeleted.Clear();
                        }
                    }

                }
                // Candidates run from the region's first crossing up to, but not including, the
                // segment that closes it. A collapse clears the list first, so the closing segment
                // stays.
                if (cutsToDelete.Count > 0)
                {
                    segmentsDeleted.Add(scur);
                }

            }
            foreach (var segm in segmentsFinalDeleted)
            {
                bool b = OrderedList.Remove(segm);
            }
        }

        /// <summary>
        /// Follows Succsessor links from the first segment until the next one leads back to it or a
        /// null link ends an open chain; more than count+10 steps raises the ordering error.
        /// </summary>
        private List<SegmentObject> OrderSegments(List<SegmentObject> segmentListDivided)
        {
            List<SegmentObject> orderedSegments = new List<SegmentObject>();

            var startSegment = segmentListDivided[0];

            var curSegment = startSegment;
            orderedSegments.Add(startSegment);

            SegmentObject nextSegment = null;
            int count = 0;
            bool SucFinished = false;
            while (SucFinished == false)
            {

                {
                    nextSegment = orderedSegments.Last().Succsessor;
                }
                if (nextSegment == null)
                    break;



                // The closing segment is added before stopping, so a ring yields each segment once
                // and the start is not repeated.
                if (nextSegment.Succsessor == startSegment)
                {
                    orderedSegments.Add(nextSegment);
                    SucFinished = true;
                    break;
                }
                else
                {
                    orderedSegments.Add(nextSegment);
                    count++;
                    if (count > segmentListDivided.Count + 10)
                        throw new Exception("kein Ansschluss der Sortierung !");


                }
            }
            return orderedSegments;
        }

        /// <summary>
        /// RemoveMultiCuts always adds a point before calling this, so the list is never empty
        /// here.
        /// </summary>
        private bool IsReturnedToStart(List<CutPoint> cutList)
        {
            if (cutList[0].Equals(cutList.Last()))
                return true;


            return false;
        }

        /// <summary>
        /// origin supplies the closure, the orientation check and the step limit for tracing. If
        /// RemoveMultiCuts resolved every crossing, the result is a single chain from
        /// GetResultLine.
        /// </summary>
        public List<CommonDataNamedLine> RemoveSelfIntersections(CommonDataNamedLine origin, bool Concentrate)
        {
            GeoToolIntersection gInter = new GeoToolIntersection();
            int countPointsOrigin = GetSegmentCount();
            bool isClosed = origin.IsClosed();
            List<ParallelCreationLine> resultList = new List<ParallelCreationLine>();
            List<SegmentObject> unCutSegmentList = GetUnCutSegmentList(isClosed);
            Dictionary<(int, int), CutPoint> cutPointDictionary = new Dictionary<(int, int), CutPoint>();

            for (int i = 0; i < unCutSegmentList.Count; i++)
            {
                GeoCurve firstCurve = unCutSegmentList[i].Curve;



                for (int j = 0; j < unCutSegmentList.Count; j++)
                {

                    // A segment is not intersected with itself or with the indices from
                    // GetAlwaysPreviousIndex and GetAlwaysNextIndex. For a closed line, the first
                    // and last segment are also skipped, since they meet at the shared vertex.
                    if (j != GetAlwaysPreviousIndex(i) && j != GetAlwaysNextIndex(i) && i != j)
                    {

                        if (isClosed && ((i == 0 && j == countPointsOrigin - 1) || (j == 0 && i == countPointsOrigin - 1)))
                        {
                            //die sonderfälle beim durchlaufen der geschlossenen Polygone
                            continue;
                        }

                        // Each unordered pair gets at most one key. Pair (3,7) is tested and keyed
                        // when i is 3, and when i reaches 7 the existing key skips the test. A
                        // pair that did not cross has no key and is tested again.
                        if (!cutPointDictionary.ContainsKey((j, i)))
                        {
                            GeoCurve secondeCurve = unCutSegmentList[j].Curve;

                            double distFirst = 0, distSecond = 0;
                            GeoPoint cPoint = null;
                            if (gInter.FindCutPoint(firstCurve, secondeCurve, GeoToolIntersection.PerformMode.AllPoints, null, out cPoint))
                            {
                                // Each station is measured from that segment's own start, so one
                                // crossing has a different station on each segment. The flag marks
                                // the segment that was i in the pair.
                                distFirst = GeoTool.Get().PointDistance(firstCurve.GetStartpoint(), cPoint);
                                distSecond = GeoTool.Get().PointDistance(secondeCurve.GetStartpoint(), cPoint);
                                // The name is the index pair as text, e.g. "(3, 7)".
                                CutPoint cut = new CutPoint((i, j).ToString(), cPoint, unCutSegmentList[i], unCutSegmentList[j]);


                                cutPointDictionary.Add((i, j), cut);

                                unCutSegmentList[i].AddCutPoint(cut, distFirst, true);
                                unCutSegmentList[j].AddCutPoint(cut, distSecond, false);
                            }


                        }


                    }



                }

            }


            List<CommonDataNamedLine> retLines = new List<CommonDataNamedLine>();
            if (cutPointDictionary.Count == 0)
            {
                retLines.Add(this);
                return retLines;
            }

            List<SegmentObject> finaleSortedList = new List<SegmentObject>();
            List<SegmentObject> segListDivided = new List<SegmentObject>();

            // Crossed segments are split by DivideSegments into the output list; uncrossed ones
            // pass through unchanged.
            foreach (var seg in unCutSegmentList)
            {
                if (!seg.HasCutpoints())
                {

                    segListDivided.Add(seg);

                    continue;
                }
                seg.DivideSegments(segListDivided);

            }
            finaleSortedList = OrderSegments(segListDivided);




            if (cutPointDictionary.Count > 1)
            {
                RemoveMultiCuts(finaleSortedList, cutPointDictionary);
            }
            if (cutPointDictionary.Count > 0)
            {
                var nr = 0;
                foreach (var cPoint in cutPointDictionary.Values)
                {
                    nr++;
                    resultList.AddRange(cPoint.CreateDividedPolylines(nr, origin));
                }
                removeUnusedPolylines(origin, resultList);
            }
            else
            {
                resultList.Add(GetResultLine(finaleSortedList));


            }

            // For each vertex carrying a cut point, as many copies of the vertex before it as
            // GetAllDeletedPoints reports are inserted in front of that earlier vertex. Example: a
            // cut point at index 5 with 2 deleted points inserts two copies of vertex 4 at index
            // 4. Indices are recorded in ascending order and handled from last to first, so
            // insertions do not shift those still pending; index 0 is skipped.
            if (Concentrate)
            {
                Dictionary<int, CutPoint> vertexIndexCutPoint = new Dictionary<int, CutPoint>();
                foreach (var line in resultList)
                {
                    for (int i = 0; i < line.VertexList.Count; i++)
                    {
                        if (line.VertexList[i] is ParallelVertex pVertex)
                        {
                            if (pVertex.Cpoint != null)
                            {
                                vertexIndexCutPoint.Add(i, pVertex.Cpoint);
                            }
                        }
                    }

                    var theIndizes = vertexIndexCutPoint.Keys.ToList();
                    List<CommonDataLineVertex> copies = new List<CommonDataLineVertex>();
                    int index = 0;
                    for (int i = theIndizes.Count - 1; i >= 0; i--)
                    {
                        CutPoint currentPoint = vertexIndexCutPoint[theIndizes[i]];
                        index = theIndizes[i] - 1;
                        if (index < 0)
                            continue;
                        int nrDeletedNodes = currentPoint.GetAllDeletedPoints();
                        if (nrDeletedNodes > 0)
                        {
                            for (int j = 0; j < nrDeletedNodes; j++)
                            {
                                copies.Add(line.VertexList[index].CreateCopy());
                            }
                        }

                        line.VertexList.InsertRange(index, copies);
                        copies.Clear();
                    }


                    vertexIndexCutPoint.Clear();
                    line.MoveStart();



                }
            }
            retLines.AddRange(resultList);
            baseModuleInterface._Instance.GC.RedrawTemp();

            return retLines;


        }

        /// <summary>
        /// Creates one SegmentObject per segment, named by its index and carrying its start
        /// vertex's elevation, and chains them. Only a closed origin with more than two segments
        /// becomes a ring; otherwise the last segment has no successor and OrderSegments stops
        /// there.
        /// </summary>
        private List<SegmentObject> GetUnCutSegmentList(bool closedOrigin)
        {
            List<SegmentObject> segmentsList = new List<SegmentObject>();
            SegmentObject current;
            GeoCurve tempCurve = new GeoCurve();
            int count = GetSegmentCount();
            for (int i = 0; i < count; i++)
            {
                bool test = GetSegment(i, ref tempCurve);
                current = new SegmentObject(i.ToString(), tempCurve, VertexList[i].Z);
                if (i > 0)
                {
                    segmentsList.Last().Succsessor = current;
                    current.Predecessor = segmentsList.Last();
                }
                else
                {
                    current.SetStartFlag();
                }
                segmentsList.Add(current);
            }
            if (closedOrigin)
            {
                if (segmentsList.Count > 2)
                {
                    segmentsList.Last().Succsessor = segmentsList[0];
                    segmentsList[0].Predecessor = segmentsList.Last();
                }
            }
            return segmentsList;

        }
        //wenn weniger als 3 segmente im polygon sind wird es entfernt
        // wie bei konvexen Flächen entsteht hier oft eine Außenlinie, welche
        //zwar als Polygon lückenlos geschlossen ist und auch an einer einzigen Kante
        // auch anliegt.  ES fehlen aber die 2 Seiten wo die Linien übereinander liegen.
        // diese Störinien dürfen auch nicht als Innen- und Außenrand verstanden werden
        private void removeUnusedPolylines(CommonDataNamedLine origin, List<ParallelCreationLine> resultList)
        {
            // Runs from the last index down so that RemoveAt cannot shift unchecked lines. A line
            // is dropped when it has under 4 vertices (a closed triangle needs 4) or all its
            // vertices lie within 0.0001 of the first. It is also dropped when IsCriticalPolygon
            // holds, its orientation differs from origin, or it lies inside another remaining
            // line.
            for (int i = resultList.Count - 1; i > -1; i--)
            {
                bool removeLine = false;
                if (resultList[i].VertexList.Count < 4)
                {
                    removeLine = true;
                }
                else if (resultList[i].VertexList.Skip(1).All(v => GeoTool.Get().PointDistance3D(v, resultList[i].VertexList[0]) < 0.0001))
                {
                    // nicht 1.0 Millimeter wegnehmen, dass sind auch ganz wichtig Linien / Trassierung/Entwurf ! 
                    removeLine = true;
                }
                else if (resultList[i].IsCriticalPolygon())
                {
                    removeLine = true;
                }
                else if (!origin.HasSameOrientation(resultList[i]))
                {
                    removeLine = true;
                }
                else if (IsInsideOfOther(resultList, i))
                {
                    removeLine = true;
                }
                if (removeLine)
                {
                    // The discarded line's other cut points become related to its creating point,
                    // whose DeletedPoints grows by the inner vertices without a cut point. For
                    // example, 6 vertices with one inner cut point add 3.
                    resultList[i].CutPointCreated.AddRelatedCutPoints(resultList[i].GetAllOtherCutPoints());
                    List<ParallelVertex> pListe = new List<ParallelVertex>();
                    for (int vcount = 1; vcount < resultList[i].VertexList.Count - 1; vcount++)
                    {
                        ParallelVertex pVertex = (ParallelVertex)resultList[i].VertexList[vcount];
                        if (pVertex.Cpoint == null)
                            pListe.Add(pVertex);
                    }
                    resultList[i].CutPointCreated.DeletedPoints += pListe.Count;

                    resultList.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Checks in 2D against each other line in turn. Only inner vertices are tested, since the
        /// first and last are the crossing where pieces meet; the first line that contains all of
        /// them decides.
        /// </summary>
        public static bool IsInsideOfOther(List<ParallelCreationLine> resultList, int indexToTest)
        {
            GeoToolInside inside = new GeoToolInside();
            CommonDataNamedLine polygonToTest = resultList[indexToTest];

            // Iterate through all other polygons in the list
            for (int i = 0; i < resultList.Count; i++)
            {
                if (i == indexToTest)
                    continue; // Don't test a polygon against itself

                // Set the "other" polygon this time
                inside.SetLine(resultList[i].CreatePolyline3D().Create2DPolyline());

                // testen ob alle inneren Punkte im anderen Polygon enthalten sind
                if (polygonToTest.VertexList.Skip(1).Take(polygonToTest.VertexList.Count - 2)
                   .All(inside.CheckPointInside))
                {
                    return true;
                }
                inside.Clear();
            }

            return false;
        }

    }



}
