/*
 * Computes offset (parallel) copies of polylines whose vertices may carry arc radii, with side and
 * distance taken from a mouse point or from a fixed value. GetParallelLine3DAll builds one
 * ParallelSegment per source segment and trims neighbouring outer segments to their mutual cut
 * points. Offsets toward the inside of the winding then repeatedly remove flipped segments;
 * offsets toward the outside remove acute inward corners instead. Both clean-ups edit the shared
 * segment list in place, using forward and backward cut searches that move segment end points and
 * return the segments to drop. Around this sit a stepwise offset, a Clipper-based offset, an
 * offset-and-back line cleaner and a conversion to volume vertices, several of which also draw
 * previews into the temporary graphics list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using valtenia.VectorGeometry;
using Clipper2Lib;
using GeometrieManager;
using zendaZa.ixderen.Koerper3DFunctions.LineCut;
using zendaZa;
using torvaRel;
using solsaBex;
using solvino;
using solvino.drareTra;
using telnezo;
using lorlaZa;
using fennoNor;

namespace ixderen.LineDataFunctions
{

    /// <inheritdoc />
    /// <summary>
    /// 1. Wird eine 3DLinie nach oben in eine 3DLinie im UserCoordSystem umgewandelt.
    ///     In den Parallelberechnungen kommt es immer öfter zur Fehlern.
    ///     Ein Beispiel: bei planeren Linien wird eine Gegenparallele mit einem Abstand berechnet, ohne vorher ein Abgleich auf Schleifenbildung zu machen.
    ///     Dabei genügt nicht die Abfrage der Punktezahl und die Möglichkeit die intern zu überkreuzen.
    ///     Im folgenden Beispiel x=[46,61
    ///  241,852776;46,652145
    ///  241,857285;46,65524
    ///  241,859941;46,653516
    ///  241,861614;46,653187
    ///  241,860828;46,653127
    ///  241,857832;46,651811
    ///  241,849089;46,651658
    ///  241,84736;46,652195
    ///  241,847441] gelten... Das wird jedoch nicht mit dir Funktion IsIsInner... erkannt.Gültig ist es erst mit den rotiertenCoordinaten x= [44,31
    ///  3415397,0918526;-0,651657
    ///  3415405,4611936;-0,6512207
    ///  3415398,659287;-0,6518235
    ///  3415395,7629226;-0,6532543
    ///  3415396,4730623;-0,6535645
    ///  3415399,163669;-0,6555111
    ///  3415407,0369119;-0,6556458
    ///  3415408,5907948;-0,655162
    ///  3415407,9902744]
    ///  2. da auch eine isZirkel Methode implementiert ist, gibt es auch Linien mit einem Radius 100 auf den Endpunkten. Auch hier gibt es noch kein Test auf Loopbildung. X = [0;7,9;-7,8 y=100;0;0
    ///  Zur Lösung wird die Fläche der Geschlosse Line als existierende Verdichter mit der Right-Hand-Rule und mit IsInnerOrder./// 
    /// </summary>
    public partial class baseModuleLineEdit
    {
        /// <summary>
        /// Copies the polyline's points into a new CommonDataNamedLine and cleans it with the
        /// private overload.
        /// </summary>
        public CommonDataNamedLine getCleanedLine(GeoObjectPolyline souceLine, double sideDistance)
        {
            CommonDataNamedLine processedLine = new CommonDataNamedLine();
            // Only X and Y are handed to AddPoint, so the Z values of the source points are not
            // passed on.
            foreach (GeoPoint p in souceLine.PL)
            {
                var hh = processedLine.AddPoint(p.X, p.Y);
            }
            return GetCleanedLine(processedLine, sideDistance);
        }

        /// <summary>
        /// For a positive distance, offsets the line left by half the distance, removes the points
        /// that findPointsToRemove reports, then offsets right by the same half. The two half
        /// offsets cancel, so the result lies near the original with the removed points gone.
        /// Example: sideDistance 4 gives a left offset of 2 and then a right offset of 2.
        /// </summary>
        private CommonDataNamedLine GetCleanedLine(CommonDataNamedLine sourceLine, double sideDistance)
        {
            CommonDataNamedLine processedLine;

            if (sideDistance > 0)
            {
                processedLine = _Instance.GetParallelLine3D(sourceLine, GeoTool.SideDef.SideLeft, sideDistance / 2, false);
                var idxList = processedLine.findPointsToRemove(true, true);

                if (idxList.Any())
                {
                    processedLine.deleteByIndex(idxList);
                }

                return _Instance.GetParallelLine3D(processedLine, GeoTool.SideDef.SideRight, sideDistance / 2, false);
            }

            // For zero or negative distances no offset is made and the very instance passed in is
            // returned, not a new line.
            processedLine = sourceLine;

            processedLine.GetNearPointIndices();
            var delList = processedLine.GetSmoothingIndices();
            return processedLine;
        }

        /// <summary>
        /// Returns false only when the side is left with a negative radius, or right with a
        /// positive radius, and dist is strictly greater than the absolute radius. Example: right
        /// side, radius 5, dist 6 gives false, but dist 5 gives true. A left side with radius 5
        /// gives true for any dist. The caller then builds no segment for that arc.
        /// </summary>
        private bool IsCreatArc(GeoTool.SideDef side, double dist, double radius)
        {
            if (side == GeoTool.SideDef.SideLeft && radius < 0 || side == GeoTool.SideDef.SideRight && radius > 0)
            {
                if (dist > Math.Abs(radius))
                {
                    return false;
                }
            }

            return true;
        }

        /// <inheritdoc />
        /// <summary>
        /// Gets the parallel line by next mouse click..
        /// </summary>
        /// <param name="sourceLine">The source line.</param>
        /// <param name="mouseCoordPoint">The global mouse coordinate point.</param>
        /// <param name="freeMode">if set to <c>true</c> [free mode].</param>
        /// <param name="dist">The dist.</param>
        /// <returns>ParallelCreationLine.</returns>
        public ParallelCreationLine GetParallelLine3DAll(CommonDataNamedLine sourceLine, GeoPoint mouseCoordPoint,
            bool freeMode, double dist = 0)
        {
            GeoTool.SideDef side = GeoTool.SideDef.SideUndefined;
            dist = GetDistance(sourceLine, mouseCoordPoint, freeMode, dist, "", out side);

            // GetDistance has already drawn the source line and its message. This clear removes
            // them, so in free mode only the value label below stays visible.
            baseModuleInterface._Instance.GC.TGL.Clear();
            if (freeMode)
            {
                baseModuleInterface._Instance.GC.TGL.AddAdaptiveModesOn();
                baseModuleInterface._Instance.GC.TGL.AddText2D("Wert:" + garvotorFormat.format(dist, 3), mouseCoordPoint.X, mouseCoordPoint.Y + 1, 1.0);
            }
            // The mouse point is used only for side and distance; the geometry comes from the
            // side-based overload.
            return GetParallelLine3DAll(sourceLine, side, dist);
        }

        /// <summary>
        /// Expands the parallel line.
        /// </summary>
        /// <param name="sourceLine">The source line.</param>
        /// <param name="mouseCoordPoint">The mouse coordinate point.</param>
        /// <param name="freeMode">if set to <c>true</c> [free mode].</param>
        /// <param name="dist">The distance.</param>
        /// <returns>ParallelCreationLine.</returns>
        public List<CommonDataNamedLine> GetParallelLine3DBySteps(CommonDataNamedLine sourceLine,
            GeoPoint mouseCoordPoint, bool freeMode, double dist = 0)
        {
            GeoTool.SideDef side = GeoTool.SideDef.SideUndefined;
            dist = GetDistance(sourceLine, mouseCoordPoint, freeMode, dist,
                "Hallo, solange du willst, schieb ich dich zur Seite!", out side);
            // The distance is split into ten equal steps, and each pass offsets the results of the
            // previous pass by one step.
            double step = dist / 10;
            double currentDist = step;
            List<CommonDataNamedLine> newList = new List<CommonDataNamedLine>();
            List<CommonDataNamedLine> calcLists = new List<CommonDataNamedLine>();
            newList.Add(sourceLine);
            baseModuleInterface._Instance.GC.TGL.AddAdaptiveModesOn();
            // Trace for dist 10: step is 1, and the loop runs with currentDist 1 to 9, making nine
            // passes and leaving currentDist at 10. For dist 0 or a negative dist the condition
            // fails at once, so the loop is skipped.
            while (currentDist < dist)
            {
                foreach (CommonDataNamedLine l in newList)
                {
                    CommonDataNamedLine currentLn = l;
                    ParallelCreationLine calcFirstLn = GetParallelLine3DAll(currentLn, side, step);

                    // RemoveSelfIntersections can return several lines, so the number of lines
                    // carried into the next pass can grow.
                    calcLists.AddRange(calcFirstLn.RemoveSelfIntersections(sourceLine, false));
                    if (calcLists.Count > 0)
                    {
                        // Previews only the first line collected so far in this pass, redrawn
                        // after every source line.
                        baseModuleInterface._Instance.GC.TGL.AddPolyline2D(calcLists[0].CreateArcPolyline3D(5, 0.02, false).Create2DPolyline(), 0.5);
                    }
                }

                // A new list is built because newList is still being read by the foreach above.
                newList = new List<CommonDataNamedLine>();

                newList.AddRange(calcLists);
                calcLists.Clear();
                currentDist += step;
            }

            // Covers whatever is left after the loop. For dist 10, lastStep is 10 - (10 - 1) = 1,
            // which gives the tenth step. For dist 0, lastStep is 0, so the result is just the
            // source line. A negative dist also yields a non-positive lastStep and returns the
            // source line.
            double lastStep = dist - (currentDist - step);

            if (lastStep > 0.001)
            {
                foreach (CommonDataNamedLine l in newList)
                {
                    ParallelCreationLine calcFirstLn = GetParallelLine3DAll(l, side, lastStep);
                    calcLists.AddRange(calcFirstLn.RemoveSelfIntersections(sourceLine, false));
                }
            }
            else
            {
                // No remainder is left, so the lines of the last pass are returned unchanged.
                calcLists.AddRange(newList);
            }

            return calcLists;
        }
        
        /// <summary>
        /// Removes the angles that are acute and go inwards.
        /// Some decisions are depending on whether completearlp orientaion is counterclockwise or clockwise..
        /// F.I. on dirctionchange of a Segment the angled could be as planed.
        /// </summary>
        /// <param name="segmentList">The segment list.</param>
        /// <param name="isCounterClockwise">if set to <c>true</c> [is counter clockwise].</param>
        public void RemoveAcuteAngledInwards(List<ParallelSegment> segmentList, double paralleDist, bool isCounterClockwise)
        {
            // The wrapping view is indexed below with at-2 and at+1, which can lie outside
            // 0..Count-1, for example at-2 is -1 when at is 1. Removal happens on segmentList
            // itself.
            WrappingList<ParallelSegment> list = WrappingList<ParallelSegment>.WrapExisting(ref segmentList);
            List<ParallelSegment> segmentsToDelete = new List<ParallelSegment>();
            // Each step looks at the corner formed by the previous inner segment's start and the
            // current inner segment's start and end.
            for (int at = 1; at < list.Count; at++)
            {
                double angleFac;
                AngleType angleType = KinkDetection.GetAngleType(list[at - 1].InnerSegment.GetStartpoint(), list[at].InnerSegment.GetStartpoint(), list[at].InnerSegment.GetEndpoint(), out angleFac);
                if (angleType != AngleType.acuteAngled)
                {
                    continue;
                }

                // Acute corners with a factor below 0.8 are left alone; only sharper ones, as
                // GetAngleType scores them, are handled.
                if (angleFac < 0.8)
                {
                    continue;
                }

                // Only corners turning to the inner side for this winding are treated; outward
                // turns are skipped.
                if (!IsAngleToInner(list[at - 1].InnerSegment.GetStartpoint(), list[at].InnerSegment.GetStartpoint(), list[at].InnerSegment.GetEndpoint(), isCounterClockwise))
                {
                    continue;
                }
     
                // Compares the inner lengths of the two segments meeting at the corner. Equal
                // lengths, a longer previous segment and a shorter previous segment each take a
                // separate branch below.
                double lengthsDif = list[at - 1].InnerSegment.GetLength() - list[at].InnerSegment.GetLength();
                if (lengthsDif == 0)
                {
                    // With equal lengths the current segment is dropped only if the far ends of
                    // the two segments lie within one offset distance. The previous outer segment
                    // is then stretched to the start of the next outer segment to close the gap.
                    if (list[at - 1].InnerSegment.GetStartpoint().Distance2DTo(list[at].InnerSegment.GetEndpoint()) > paralleDist)
                    {
                        continue;
                    }

                    segmentsToDelete.Add(list[at]);
                    list[at - 1].OuterSegment.SetEndpoint(list[at + 1].OuterSegment.GetStartpoint());
                    continue;
                }

                //if there is a gap just accept it...
                if (lengthsDif > 0.0)
                {
                    continue;
                }

                GeoPoint foundCutPoint = new GeoPoint();
                double dist = 0;
                // Measures how far the previous segment's start lies from the current inner
                // segment; the corner is only treated when this is at most twice the offset
                // distance.
                var meetPos = GeoTool.Get().CheckPointOnLineDistance(list[at].InnerSegment.GetStartpoint(), list[at].InnerSegment.GetEndpoint(), list[at - 1].InnerSegment.GetStartpoint(), ref foundCutPoint, out dist);
                if (dist > paralleDist * 2)
                {
                    continue;
                }
                
                bool hasCut;
                // Starts from the segment two places back and cuts forward against the outer
                // segments, in parallel mode. When a cut is found, the earlier segment and every
                // segment passed over before the cut are marked for deletion.
                var passedSegments = FindCutForeward(list, (GeoLine)list[at - 2].OuterSegment, at - 2, at, true, out hasCut);
                // Nothing is deleted when the forward search finds no cut, although the search may
                // still have visited segments.
                if (hasCut)
                {
                    segmentsToDelete.Add(list[at - 1]);
                    segmentsToDelete.AddRange(passedSegments);
                }
            }

            // Deletions are deferred until after the loop, so the indices used inside the loop
            // stay valid. Remove matches by reference, and a segment listed twice is simply not
            // found the second time.
            foreach (ParallelSegment p in segmentsToDelete)
            {
                bool x = segmentList.Remove(p);
            }
        }

        /// <summary>
        /// Determines whether [is angle to innare side] [the specified source line].
        /// </summary>
        /// <param name="pa">The pa.</param>
        /// <param name="pe">The pe.</param>
        /// <param name="ps">The ps.</param>
        /// <param name="isCounterClockwise">if set to <c>true</c> [is counter clockwise].</param>
        /// <returns><c>true</c> if [is angle to innare side] [the specified source line]; otherwise, <c>false</c>.</returns>
        public bool IsAngleToInner(InterfacePointBase pa, InterfacePointBase pe, InterfacePointBase ps, bool isCounterClockwise)
        {
            // Returns true when ps lies right of pa→pe on a counterclockwise line, or left of it
            // on a clockwise line.
            var onLeft = GeoTool.Get().GetIsLeftSide(pa, pe, ps);
            if ((!onLeft) & isCounterClockwise || (onLeft && !isCounterClockwise))
            {
                return true;
            }
            return false;
        }

        /// <inheritdoc />
        /// <summary>
        /// Create parallele lines in the side and the distance of the sourceLine. 
        /// </summary>
        /// <param name="sourceLine"></param>
        /// <param name="side"></param>
        /// <param name="dist"></param>
        /// <returns></returns>
        public ParallelCreationLine GetParallelLine3DAll(CommonDataNamedLine sourceLine, GeoTool.SideDef side, double dist = 0)
        {
            List<ParallelSegment> segmentList = new List<ParallelSegment>();
            CommonDataLineVertex vertex1, vertex2;

            ParallelSegment newSegment;
            var intersectionTool = new GeoToolIntersection();
            var isclosed = sourceLine.IsClosed();
            // A closed line gets one more pass so that the loop also builds the segment ending at
            // VertexList[segment count].
            var numberOfVertices = sourceLine.GetSegmentCount();
            if (isclosed)
            {
                numberOfVertices += 1;
            }
            
            // Builds segments from vertex at-1 to vertex at. For an open line this stops one
            // short, and the block after the loop adds the final segment.
            for (var at = 1; at < numberOfVertices; at++)
            {
                vertex1 = sourceLine.VertexList[at - 1];
                vertex2 = sourceLine.VertexList[at];
                // The radius belongs to the start vertex of a segment; zero means a straight
                // segment.
                if (vertex1.Radius == 0)
                {
                    newSegment = new ParallelSegment(vertex1, vertex2, dist, side);
                    segmentList.Add(newSegment);
                    continue;
                }

                // A rejected arc leaves a gap in the segment list. The cut pass below then joins
                // its neighbours if their outer segments meet.
                if (!IsCreatArc(side, dist, vertex1.Radius))
                {
                    continue;
                }
                
                newSegment = new ParallelSegment(vertex1, vertex2, vertex1.Radius, dist, side);
                segmentList.Add(newSegment);
            }
       
            // Adds the last segment of an open line, from VertexList[segment count - 1] to
            // VertexList[segment count], with the same arc rule as the loop.
            if (!isclosed && numberOfVertices > 0)
            {
                vertex1 = sourceLine.VertexList[numberOfVertices - 1];
                vertex2 = sourceLine.VertexList[numberOfVertices];
                if (vertex1.Radius == 0)
                {
                    newSegment = new ParallelSegment(vertex1, vertex2, dist, side);
                    segmentList.Add(newSegment);
                }
                else if (IsCreatArc(side, dist, vertex1.Radius))
                {
                    newSegment = new ParallelSegment(vertex1, vertex2, vertex1.Radius, dist, side);
                    segmentList.Add(newSegment);
                }
            }

            int currentIndex = 1;
            GeoPoint foundCutPoint = new GeoPoint();
            // Trims each pair of neighbouring outer segments to their cut point, found in
            // AllPoints mode near the previous segment's end. The change is visible to the next
            // pair because segments are edited in place.
            while (currentIndex < segmentList.Count)
            {
                if (intersectionTool.FindCutPoint(segmentList[currentIndex - 1].OuterSegment, segmentList[currentIndex].OuterSegment, GeoToolIntersection.PerformMode.AllPoints,
                        segmentList[currentIndex - 1].OuterSegment.GetEndpoint(), out foundCutPoint))
                {
                    segmentList[currentIndex - 1].OuterSegment.SetEndpoint(foundCutPoint);
                    segmentList[currentIndex].OuterSegment.SetStartpoint(foundCutPoint);
                }
                else if (segmentList[currentIndex - 1].ShouldHaveCut(segmentList[currentIndex]))
                {
                    // When no cut is found but ShouldHaveCut says one was expected, only a red
                    // info frame is drawn at the previous segment's end; the geometry stays as it
                    // is.
                    var info = "Im Segment " +
                               (currentIndex - 1) +
                               " - " +
                               currentIndex +
                               Environment.NewLine +
                               " besteht ein Knick im Außenrand.";

                    baseModuleInterface._Instance.GC.TGL.AddInfoTextFrame(info, 12,
                        segmentList[currentIndex - 1].OuterSegment.GetEndpoint().X,
                        segmentList[currentIndex - 1].OuterSegment.GetEndpoint().Y - 1,
                        drawDirectToCanvasTextFrame.ColorSchemeDefinition.ColorSchemeRed);
                }

                currentIndex++;
            }


            //zur Not darf nur keine leeren Linien geben
            if (isclosed)
            {
                // Closes the ring by trimming the last and first outer segments at their cut
                // point.
                if (UseCutPoint(intersectionTool, segmentList.Last(), segmentList[0], out foundCutPoint))
                {
                    segmentList.Last().OuterSegment.SetEndpoint(foundCutPoint);
                    segmentList[0].OuterSegment.SetStartpoint(foundCutPoint);
                }
                else
                {
                    // Without a usable cut point, a straight segment with radius 0 bridges the
                    // last outer end to the first outer start.
                    newSegment = new ParallelSegment(new CommonDataLineVertex(segmentList.Last().OuterSegment.GetEndpoint()),
                        new CommonDataLineVertex(segmentList[0].OuterSegment.GetStartpoint()), 0, side);
                    segmentList.Add(newSegment);
                }
            }
     
            bool isCounterClockwise;
            //rechte Hand Regel, im Uhrzeigersinn abgehangene/vertiefungen sind immer ausßen
            if (TestInside(sourceLine, side, out isCounterClockwise))
            {
                // RemoveFlippedSegments handles only one flipped spot per call, so it is repeated.
                // The counter caps this at 101 calls when a pass cannot clear its spot.
                int breakCounter = 0;
                while (HasFlippedSegements(segmentList))
                {
                    if (breakCounter > 100)
                    {
                        break;
                    }
                    RemoveFlippedSegments(ref segmentList);
                    breakCounter++;
                }
            }
            else
            {
                // Offsets toward the outside produce no flipped segments here; instead, sharp
                // inward corners are removed.
                RemoveAcuteAngledInwards(segmentList, dist, isCounterClockwise);
            }
            
            var calcLine = new ParallelCreationLine();

            if (segmentList.Count > 0)
            {
                // Segment 0 is added once with the flag set before the loop adds every segment,
                // segment 0 included, without it.
                segmentList[0].AddToLine(calcLine, true);
                for (var i = 0; i < segmentList.Count; i++)
                {
                    segmentList[i].AddToLine(calcLine);
                }
            }

            // Redraws the temporary graphics, including any kink warnings added above.
            baseModuleInterface._Instance.GC.RedrawTemp();
            return calcLine;
        }

        /// <summary>
        /// Removes the flipped segments.
        /// </summary>
        /// <param name="segmentList">The segment list.</param>
        private void RemoveFlippedSegments(ref List<ParallelSegment> segmentList)
        {
            // Finds the first flipped segment and handles only that spot before returning. A lone
            // flipped segment goes to a forward or backward cut search, chosen by the kink type; a
            // run of flipped segments goes to GetFlippedGroup. Segments are deleted only when a
            // cut was found.
            List<ParallelSegment> segmentsToDelete = new List<ParallelSegment>();
            WrappingList<ParallelSegment> list = WrappingList<ParallelSegment>.WrapExisting(ref segmentList);
            for (int i = 0; i < segmentList.Count - 1; i++)
            {
                bool haseCut = false;
                if (segmentList[i].IsFlipped() && !segmentList[i + 1].IsFlipped())
                {
                    string debugInfo;
                    // For rectAngled or any kink type not listed, haseCut stays false and nothing
                    // is deleted on this pass.
                    var kickDetectionType = KinkDetection.GetKinkType(list, i, out debugInfo);
                    switch (kickDetectionType)
                    {
                        case CornerType.acuteAngledBefore:
                            segmentsToDelete = GetFlippedSegmentsForward(list, i, out haseCut);
                            break;
                        case CornerType.acuteAngledAfter:
                            segmentsToDelete = GetFlippedSegmentsBackward(list, i, out haseCut);
                            break;
                        case CornerType.rectAngled:
                            break;
                    }
                

                    if (haseCut)
                    {
                        DeleteSegements(segmentList, segmentsToDelete);
                    }

                    return;
                }

                // Two flipped segments in a row mark a group; the loop bound Count-1 keeps i+1
                // inside the list.
                if (segmentList[i].IsFlipped() && segmentList[i + 1].IsFlipped())
                {
                    segmentsToDelete = GetFlippedGroup(list, i, out haseCut);

                    if (haseCut)
                    {
                        DeleteSegements(segmentList, segmentsToDelete);
                    }

                    return;
                }
            }
        }
        
        /// <summary>
        /// Gets the parallel line by clipper.
        /// </summary>
        /// <param name="sourceLine">The source line.</param>
        /// <param name="mouseCoordPoint">The mouse coordinate point.</param>
        /// <param name="freeMode">if set to <c>true</c> [free mode].</param>
        /// <param name="dist">The dist.</param>
        /// <returns>List&lt;CommonDataNamedLine&gt;.</returns>
        public List<CommonDataNamedLine> GetParallelLineByClipper(CommonDataNamedLine sourceLine, GeoPoint mouseCoordPoint, bool freeMode, double dist = 0)
        {
            GeoTool.SideDef side = GeoTool.SideDef.SideUndefined;
            dist = GetDistance(sourceLine, mouseCoordPoint, freeMode, dist,
                "Hallo, solange du willst, schieb ich dich zur Seite!", out side);

            // The Clipper offset takes a signed distance: the left side stays positive and the
            // right side becomes negative.
            if (side == GeoTool.SideDef.SideRight)
            {
                dist *= -1;
            }
            // The line is flattened into a 2D polyline before offsetting, and corners are joined
            // in miter style. Each resulting path becomes its own CommonDataNamedLine.
            var lineList = ClipperInterop.Offset(sourceLine.CreateArcPolyline3D(5, 0.02, false).Create2DPolyline(), dist, JoinType.Miter);
            var retList = new List<CommonDataNamedLine>();
            retList.AddRange(lineList.Select(o => CommonDataNamedLine.FromGeoLine(o)));
            return retList;
        }

        /// <summary>
        /// Determines whether this instance [has flipped segements].
        /// </summary>
        /// <param name="segmentList">The segment list.</param>
        /// <returns><c>true</c> if this instance [has flipped segements] the specified segment list; otherwise, <c>false</c>.</returns>
        private bool HasFlippedSegements(List<ParallelSegment> segmentList)
        {
            // Stops at the first flipped segment found.
            for (var i = 0; i < segmentList.Count; i++)
            {
                if (segmentList[i].IsFlipped())
                {
                    return true;
                }
            }

            return false;
        }
        
        /// <summary>
        /// Gets the flipped segments backward.
        /// </summary>
        /// <param name="segmentList">The segment list.</param>
        /// <param name="flippedIndex">Index of the flipped.</param>
        /// <param name="hasCut">if set to <c>true</c> [has cut].</param>
        /// <returns>bool.</returns>
        private List<ParallelSegment> GetFlippedSegmentsBackward(WrappingList<ParallelSegment> segmentList, int flippedIndex, out bool hasCut)
        {
            // The flipped segment is always returned for deletion. The segment after it serves as
            // the reference for a backward search starting just before the flipped one.
            List<ParallelSegment> ret = new List<ParallelSegment>();
            ret.Add(segmentList[flippedIndex]);

            var cutStartIndex = flippedIndex - 1;

            var afterSegment = segmentList.GetAdjustedIndex(flippedIndex + 1);

            //in diesem Fall sind maximal zwei Punkte verschoben worden. Der Startpunuét bleibt bei der ersteb Linie.
            if (segmentList[afterSegment].OuterSegment.GetType() == typeof(GeoArc))
            {
                hasCut = false;
                return ret;
            }

            // The reference works on the object returned by CreateNewCopy, with its length changed
            // using 1000 as the first argument. The forward variant passes 1000 as the second
            // argument.
            GeoLine referenceLine = segmentList[afterSegment].OuterSegment.CreateNewCopy() as GeoLine;
            referenceLine.ChangeLength(1000, 0);

            //In diesem Fall muss segmentList[cutIndex].OuterSegment möglicherweise verlängert werden.
            ret.AddRange(FindCutBackward(segmentList, referenceLine, afterSegment, cutStartIndex, out hasCut));

            return ret;
        }

        /// <summary>
        /// Gets the flipped segments forward.
        /// </summary>
        /// <param name="segmentList">The segment list.</param>
        /// <param name="flippedIndex">Index of the flipped.</param>
        /// <param name="hasCut">if set to <c>true</c> [has cut].</param>
        /// <returns>bool.</returns>
        private List<ParallelSegment> GetFlippedSegmentsForward(WrappingList<ParallelSegment> segmentList, int flippedIndex, out bool hasCut)
        {
            // Mirror of the backward variant: the outer segment before the flipped one is the
            // reference, and the search runs forward from the segment after it. The search uses
            // OnlyAbsolutePoints mode because isOuterParallel is false.
            List<ParallelSegment> ret = new List<ParallelSegment>();
            ret.Add(segmentList[flippedIndex]);

            var afterSegment = flippedIndex + 1;
            // Only the before index is normalised with GetAdjustedIndex, so flippedIndex 0 refers
            // to the last segment.
            var beforeSegment = segmentList.GetAdjustedIndex(afterSegment - 2);

            //in diesem Fall sind maximal zwei Punkte verschoben worden. Der Startpunuét bleibt bei der ersteb Linie.
            if (segmentList[beforeSegment].OuterSegment.GetType() == typeof(GeoArc))
            {
                hasCut = false;
                return ret;
            }

            GeoLine referenceLine = segmentList[beforeSegment].OuterSegment.CreateNewCopy() as GeoLine;

            referenceLine.ChangeLength(0, 1000);
            ret.AddRange(FindCutForeward(segmentList, referenceLine, beforeSegment, afterSegment, false, out hasCut));
            return ret;
        }
        /// <summary>
        /// Collects the run of consecutive flipped segments starting at regionStartIndex and
        /// resolves runs of two, three or four. The chosen shape depends on obtuse angles between
        /// members, and the kept members are reconnected to the unflipped neighbours. Any other run
        /// length or angle pattern returns an empty list with hasCut false.
        /// </summary>
        private List<ParallelSegment> GetFlippedGroup(WrappingList<ParallelSegment> segmentList, int regionStartIndex, out bool hasCut)
        {
            List<ParallelSegment> hasChanged = new List<ParallelSegment>();
            List<ParallelSegment> ret = new List<ParallelSegment>();
            hasCut = false;

            foreach (var cse in segmentList.CycleForward(regionStartIndex))
            {
                if (!cse.IsFlipped())
                {
                    break;
                }

                hasChanged.Add(cse);
            }

            // The first two flipped inner segments must touch within 0.001; otherwise nothing is
            // changed.
            if (hasChanged[0].InnerSegment.GetEndpoint().Distance2DTo(hasChanged[1].InnerSegment.GetStartpoint()) > 0.001)
            {
                return ret;
            }
            GeoToolIntersection tool = new GeoToolIntersection();
            double dist0; double dist1;
            var angleType = KinkDetection.GetAngleTypeBetween(hasChanged[0], hasChanged[1], out dist0);
            // Two flipped segments with an obtuse angle: first try to join the unflipped
            // neighbours before and after the pair directly, deleting both flipped segments.
            if (hasChanged.Count == 2 && angleType == AngleType.obtuseAngled)
            {
                GeoPoint foundePoint;
                if (tool.FindCutPointBehind(segmentList[regionStartIndex - 1].OuterSegment,
                        segmentList[regionStartIndex + 2].OuterSegment, out foundePoint))
                {
                    segmentList[regionStartIndex - 1].OuterSegment.SetEndpoint(foundePoint);
                    segmentList[regionStartIndex + 2].OuterSegment.SetStartpoint(foundePoint);
                    ret.Add(hasChanged[0]);
                    ret.Add(hasChanged[1]);
                    hasCut = true;
                }
                else
                {
                    // If the neighbours do not meet, the first flipped segment's cut line searches
                    // forward. Only the second flipped segment is added for deletion, together
                    // with any segments passed.
                    var cutLine = segmentList[regionStartIndex].GetCutLine(false);
                    ret.AddRange(FindCutForeward(segmentList, cutLine, regionStartIndex, regionStartIndex + 2, false,
                        out hasCut));

                    ret.Add(hasChanged[1]);
                }

                return ret;
            }

            // Three flipped segments with obtuse angles on both sides: the middle one is kept. Its
            // start is found by a backward search and its end by a forward search, and the outer
            // two are deleted.
            if (hasChanged.Count == 3)
            {
                if (KinkDetection.GetAngleTypeBetween(hasChanged[0], hasChanged[1], out dist0) == AngleType.obtuseAngled
                    &&
                    KinkDetection.GetAngleTypeBetween(hasChanged[1], hasChanged[2], out dist0) == AngleType.obtuseAngled)
                {
                    ParallelSegment centralSegment = hasChanged[1];
                    int centralIndex = regionStartIndex + 1;
                    // An arc in the middle has no straight cut line, so the group is left
                    // unchanged.
                    if (centralSegment.OuterSegment.GetType() == typeof(GeoArc))
                    {
                        return ret;
                    }
                    var cutLine = centralSegment.GetCutLine(true);
                    // hasCut reports a cut only when both the backward and the forward search
                    // found one.
                    bool cutBackward;
                    ret.AddRange(FindCutBackward(segmentList, cutLine, centralIndex, regionStartIndex - 1, out cutBackward));

                    cutLine = centralSegment.GetCutLine(false);
                    ret.AddRange(FindCutForeward(segmentList, cutLine, centralIndex, regionStartIndex + 3, false,
                        out hasCut));
                    hasCut = hasCut && cutBackward;

                    ret.Add(hasChanged[0]);
                    ret.Add(hasChanged[2]);
                    return ret;
                }
            }

            // Four flipped segments with obtuse first and last pairs: the two middle segments are
            // kept. The backward search moves the start of the second and the forward search moves
            // the end of the third, while the first and fourth are deleted.
            if (hasChanged.Count == 4)
            {
                if (KinkDetection.GetAngleTypeBetween(hasChanged[0], hasChanged[1], out dist0) == AngleType.obtuseAngled
                    &&
                    KinkDetection.GetAngleTypeBetween(hasChanged[2], hasChanged[3], out dist0) == AngleType.obtuseAngled)
                {
                    ParallelSegment centralSegment = hasChanged[2];
                    int centralIndex = regionStartIndex + 2;
                    ParallelSegment afterCentralSegment = hasChanged[1];
                    int afterCentralIndex = regionStartIndex + 1;
                    if (centralSegment.OuterSegment.GetType() == typeof(GeoArc) ||
                        afterCentralSegment.OuterSegment.GetType() == typeof(GeoArc))
                    {
                        return ret;
                    }

                    var cutLine = afterCentralSegment.GetCutLine(true);
                    bool cutBackward;
                    ret.AddRange(FindCutBackward(segmentList, cutLine, afterCentralIndex, regionStartIndex - 1,
                        out cutBackward));

                    cutLine = centralSegment.GetCutLine(false);

                    ret.AddRange(FindCutForeward(segmentList, cutLine, centralIndex, regionStartIndex + 4, false,
                        out hasCut));
                    hasCut = hasCut && cutBackward;

                    ret.Add(hasChanged[0]);
                    ret.Add(hasChanged[3]);
                    return ret;
                }
            }
            
            return ret;
        }

        /// <summary>
        /// Walks backward from startIndexTest until the reference line cuts a segment's outer part
        /// in OnlyAbsolutePoints mode. The cut point becomes that segment's end and the start of
        /// the segment at cutIndex. The segments passed before the cut are returned; if no cut is
        /// found, hasCut is false and every visited segment is in the list.
        /// </summary>
        private IEnumerable<ParallelSegment> FindCutBackward(WrappingList<ParallelSegment> segmentList, GeoLine segmentToUse, int cutIndex, int startIndexTest, out bool hasCut)
        {
            GeoPoint foundCutPoint = new GeoPoint();
            var intersectionTool = new GeoToolIntersection();
            List<ParallelSegment> ret = new List<ParallelSegment>();
            hasCut = false;
            foreach (var seg in segmentList.CycleBackward(startIndexTest))
            {
                if (intersectionTool.FindCutPoint(segmentToUse, seg.OuterSegment, GeoToolIntersection.PerformMode.OnlyAbsolutePoints, seg.OuterSegment.GetEndpoint(), out foundCutPoint))
                {
                    segmentList[cutIndex].OuterSegment.SetStartpoint(foundCutPoint);
                    seg.OuterSegment.SetEndpoint(foundCutPoint);
                    hasCut = true;
                    break;
                }

                ret.Add(seg);
            }

            return ret;
        }

        /// <summary>
        /// Forward counterpart of FindCutBackward: the cut point becomes the end of the segment at
        /// cutIndex and the start of the segment found. AllPoints mode is used only when
        /// isOuterParallel is set, which is the case for the acute-corner clean-up.
        /// </summary>
        private IEnumerable<ParallelSegment> FindCutForeward(WrappingList<ParallelSegment> segmentList,
            GeoLine segmentToUse, int cutIndex, int startIndexTest, bool isOuterParallel, out bool hasCut)
        {
            GeoPoint foundCutPoint = new GeoPoint();

            var mode = GeoToolIntersection.PerformMode.OnlyAbsolutePoints;
            if (isOuterParallel)
            {
                mode = GeoToolIntersection.PerformMode.AllPoints;
            }

            var intersectionTool = new GeoToolIntersection();
            List<ParallelSegment> ret = new List<ParallelSegment>();
            hasCut = false;
            foreach (var seg in segmentList.CycleForward(startIndexTest))
            {
                if (intersectionTool.FindCutPoint(segmentToUse, seg.OuterSegment, mode, seg.OuterSegment.GetEndpoint(),
                    out foundCutPoint))
                {
                    segmentList[cutIndex].OuterSegment.SetEndpoint(foundCutPoint);
                    seg.OuterSegment.SetStartpoint(foundCutPoint);
                    hasCut = true;
                    break;
                }

                ret.Add(seg);
            }

            return ret;
        }

        /// <summary>
        /// Deletes the segements.
        /// </summary>
        /// <param name="segmentList">The segment list.</param>
        /// <param name="segmentsToDelete">The segments to delete.</param>
        private void DeleteSegements(List<ParallelSegment> segmentList, List<ParallelSegment> segmentsToDelete)
        {
            // Segments are removed by reference; an entry not in the list is skipped because
            // Remove returns false.
            if (segmentsToDelete.Count > 0)
            {
                foreach (var segment in segmentsToDelete)
                {
                    bool y = segmentList.Remove(segment);
                }
            }
        }

        /// <summary>
        /// Tests the inside.
        /// </summary>
        /// <param name="sourceLine">The source line.</param>
        /// <param name="side">The side.</param>
        /// <param name="isCounterClockWise">if set to <c>true</c> [is counter clock wise].</param>
        /// <returns>bool.</returns>
        private bool TestInside(CommonDataNamedLine sourceLine, GeoTool.SideDef side, out bool isCounterClockWise)
        {
            // Returns true when the offset goes to the inside of the winding: left for
            // counterclockwise, right for clockwise. The winding is also returned for the
            // acute-corner clean-up.
            isCounterClockWise = sourceLine.IsCounterClockwise();
            //rechte Hand Regel
            if ((isCounterClockWise && side == GeoTool.SideDef.SideLeft) ||
                ((!isCounterClockWise && side == GeoTool.SideDef.SideRight)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A failed search still reports success when the last segment is flipped. The caller then
        /// joins at the point the search returned instead of adding a bridging segment.
        /// </summary>
        private bool UseCutPoint(GeoToolIntersection tool, ParallelSegment lastSegment, ParallelSegment firstSegment, out GeoPoint cutP)
        {
            bool ergbo = tool.FindCutPointBehind(lastSegment.OuterSegment, firstSegment.OuterSegment, out cutP);

            if (!ergbo)
            {
                return lastSegment.IsFlipped();
            }

            return ergbo;
        }

        /// <summary>
        /// Side and distance come from the mouse in free mode, or from the fixed value with only
        /// the side taken from the mouse. The distance-limiting call gets the local distance that
        /// is returned, so its limit reaches the return value.
        /// </summary>
        private double GetDistance(CommonDataNamedLine sourceLine, GeoPoint mouseCoordPoint, bool freeMode, double dist,
            string mssg, out GeoTool.SideDef side)
        {
            double distance = 0;
            side = GeoTool.SideDef.SideUndefined;
            // With no source line, distance stays 0 and side stays undefined.
            if (sourceLine != null)
            {
                // Side and distance are measured against a flattened 2D version of the line.
                GeoObjectPolyline poly = sourceLine.CreateArcPolyline3D(1, 0.02, false).Create2DPolyline();

                if (freeMode)
                {
                    bool ret = poly.GetPointSideAndDistance(mouseCoordPoint, out side, out distance);
                }
                else
                {
                    // In fixed mode the mouse only decides the side; the distance is the value
                    // passed in.
                    side = poly.GetPointSide(mouseCoordPoint);
                    distance = dist;
                }

                // The limit is applied to both distance and side by ref, so either may change
                // before being returned.
                baseModuleLineEditStationedArea._Instance.GetCalculatedMaxDistanceAndSideToBorderLine(ref distance, ref side);
            }

            // Clears earlier previews; in free mode the source line and the message with the
            // current value are then drawn.
            baseModuleInterface._Instance.GC.TGL.Clear();
            if (freeMode)
            {
                baseModuleInterface._Instance.GC.TGL.AddAdaptiveModesOn();
                baseModuleInterface._Instance.GC.TGL.AddPolyline2D(sourceLine.CreateArcPolyline3D(5, 0.02, false).Create2DPolyline(), 0.1);
                baseModuleInterface._Instance.GC.TGL.AddText2D(mssg + " Wert: " + garvotorFormat.format(distance, 3), mouseCoordPoint.X, mouseCoordPoint.Y + 1, 1.0);
            }

            return distance;
        }

        /// <summary>
        /// Gets the parallele line.
        /// </summary>
        /// <param name="originLine">The origin line.</param>
        /// <param name="side">The side.</param>
        /// <param name="dist">The dist.</param>
        /// <param name="concentrate">if set to <c>true</c> [concentrate].</param>
        /// <returns>CommonDataNamedLine.</returns>
        public CommonDataNamedLine GetParallelLine3D(CommonDataNamedLine originLine, GeoTool.SideDef side, double dist, bool concentrate, bool handleSelfItersect = true)
        {
            CommonDataNamedLine outLine = new CommonDataNamedLine();
            
            // Open lines go through the curve-based offset, and only there does handleSelfItersect
            // apply. Closed lines use the segment builder above, and only there does concentrate
            // apply.
            if (!originLine.IsClosed())
            {
                GeoConnectedCurve geoCon = GetParallelLineUnClosed(originLine, side, dist);
                return createParallelFromGeoCurve(originLine, ref geoCon, ref outLine, handleSelfItersect);
            }

            ParallelCreationLine results = GetParallelLine3DAll(originLine, side, dist);

            return results.GetSelfIntersectionsMainResult(originLine, concentrate);
        }

        /// <summary>
        /// Gets the parallele volume creation line.
        /// </summary>
        /// <param name="originLine">The origin line.</param>
        /// <param name="side">The side.</param>
        /// <param name="dist">The dist.</param>
        /// <returns>VolumeCreationLine.</returns>
        public VolumeCreationLine GetParallelVolumeCreationLine(CommonDataNamedLine originLine, GeoTool.SideDef side, double dist)
        {
            CommonDataNamedLine outLine = new CommonDataNamedLine();
            if (!originLine.IsClosed())
            {
                GeoConnectedCurve geoCon = GetParallelLineUnClosed(originLine, side, dist);
                // The result is read from outLine, which createParallelFromGeoCurve receives by
                // ref.
                var ret = createParallelFromGeoCurve(originLine, ref geoCon, ref outLine, true);
            }
            else
            {
                // Closed lines always pass concentrate as true here.
                outLine = GetParallelLine3DAll(originLine, side, dist).GetSelfIntersectionsMainResult(originLine, true);
            }

            var volumeCreationLine = new VolumeCreationLine();
            // Only X, Y and Z are copied into the volume vertices; vertex radii are not carried
            // over.
            foreach (var v in outLine.VertexList)
            {
                volumeCreationLine.VertexList.Add(new VolumeCreationVertex {X = v.X, Y = v.Y, Z = v.Z});
            }

            return volumeCreationLine;
        }
    }
}
