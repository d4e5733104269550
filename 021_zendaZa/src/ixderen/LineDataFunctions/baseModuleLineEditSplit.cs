/*
 * Cuts each line of CurrentLineList where its segments intersect the triangulation of CurrentDGM,
 * and writes the renamed pieces into a line group that CreateLinegroup makes current. PerformSplit
 * first collects SplitCutPoint entries for each segment, each with a station from the line's axis.
 * It then walks the vertex list, visits the cut points of each segment in station order through
 * sortCutPointList, and ends a piece at every cut point it meets. The vertex helpers either copy
 * vertices or build new ones at cut points, and they merge coincident vertices within 0.00001.
 * OriginalLineGroup, CurrentLineList and CurrentDGM must all be set before PerformSplit does any
 * work.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using GeometrieManager;
using solsaBex;
using torvaRel;

namespace ixderen.LineDataFunctions
{
    /// <summary>
    /// Holds the inputs of one split run in instance fields, so the properties must be filled
    /// before PerformSplit is called.
    /// </summary>
    public class baseModuleLineEditSplit
    {
        /// <summary>
        /// Private CutPoint.
        /// </summary>
        private class SplitCutPoint
        {
            /// <summary>
            /// Intersection point of one line segment with the surface.
            /// </summary>
            public GeoPoint3D _CutPoint;
            /// <summary>
            /// _StartIndex and _EndIndex are the vertex indices of the segment the point lies on;
            /// PerformSplit fills them as i - 1 and i, so _EndIndex is _StartIndex + 1 and never
            /// wraps to 0.
            /// </summary>
            public int _StartIndex;
            public int _EndIndex = 1;

            // ZusatzAblagemwe
            public double _Station;

            public SplitCutPoint(GeoPoint3D point, int ia, int ie, double station)
            {
                _CutPoint = point;
                _StartIndex = ia;
                _EndIndex = ie;

                // ZusatzAblagemwe
                _Station = station;
            }
        }

        /// <summary>
        /// Orders cut points by ascending _Station only and cannot tell segments apart, which is
        /// why sortCutPointList filters by segment after sorting.
        /// </summary>
        private class CutPointComparer : IComparer<SplitCutPoint>
        {
            public CutPointComparer() { }

            public int Compare(SplitCutPoint x, SplitCutPoint y)
            {
                SplitCutPoint pointA = x;
                SplitCutPoint pointB = y;

                return pointA._Station.CompareTo(pointB._Station);
            }
        }

        public baseModuleLineEditSplit()
        {
        }

        private static baseModuleLineEditSplit _instance;
        /// <summary>
        /// Static slot shared by all instances; EstablishConnection sets it to the calling object,
        /// and the setter can replace it.
        /// </summary>
        public static baseModuleLineEditSplit _Instance
        {
            get
            {
                return _instance;
            }
            set
            {
                _instance = value;
            }
        }

        private lorlaZa.graphicDataSourceModule GI;
        private CommonDataLineGroupInternal originalLineGroup = null;
        private List<CommonDataNamedLine> currentLineList = new List<CommonDataNamedLine>();
        private solsaBex.isl_interface_dgmHorizon currentDGM;

        /// <summary>
        /// Registers this object as _Instance and takes the graphic connection of
        /// baseModuleInterface's current instance into GI.
        /// </summary>
        public void EstablishConnection()
        {
            _instance = this;
            GI = baseModuleInterface._Instance.graphicConnection;
        }

        /// <summary>
        /// Called near the end of PerformSplit after the redraws; its body is empty here, so a
        /// derived class can refresh its own view.
        /// </summary>
        public virtual void UpdateDataView()
        {
        }

        /// <summary>
        /// Group whose LineList loses the split lines when removeOriginalLines is set; it is
        /// redrawn after every run that passes the input checks.
        /// </summary>
        public CommonDataLineGroupInternal OriginalLineGroup
        {
            get
            {
                return originalLineGroup;
            }
            set
            {
                originalLineGroup = value;
            }
        }

        /// <summary>
        /// Lines to split; when removing, PerformSplit compares each of them with == against the
        /// lines it keeps.
        /// </summary>
        public List<CommonDataNamedLine> CurrentLineList
        {
            get
            {
                return currentLineList;
            }
            set
            {
                currentLineList = value;
            }
        }

        /// <summary>
        /// Surface whose triangulation cuts the lines; its display name goes into the names of the
        /// pieces.
        /// </summary>
        public solsaBex.isl_interface_dgmHorizon CurrentDGM
        {
            get
            {
                return currentDGM;
            }
            set
            {
                currentDGM = value;
            }
        }

        /// <summary>
        /// internal function to set or create the given line group as current data
        /// </summary>
        /// <param name="linegroupName">name of the line group wher to paste the result strip</param>
        private void CreateLinegroup(string linegroupName)
        {
            // create or update data
            CommonDataLineGroupInternal linegroup = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetOrCreateLineGroupByName(linegroupName);
            // The group must be current because PerformSplit adds every piece to
            // CurrentLineGroup.LineList rather than to a local reference.
            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.CurrentLineGroup = linegroup;
        }

        /// <summary>
        /// Returns true only if at least one piece was added to the target group. When
        /// OriginalLineGroup is null, CurrentLineList is empty or CurrentDGM is null, it returns
        /// false and changes nothing. Otherwise it creates the group, processes all lines and
        /// redraws, even when no line was split. With removeOriginalLines set, each line that
        /// produced pieces is removed from OriginalLineGroup, and lines without cut points or
        /// without pieces stay there.
        /// </summary>
        public bool PerformSplit(string groupName, bool removeOriginalLines)
        {
            bool done = false;
            if (originalLineGroup != null)
            {
                if (currentLineList.Count > 0 && currentDGM != null)
                {
                    // Liste für die neu erstellten Linien
                    List<CommonDataNamedLine> newLineList = null;

                    // die aktuell bearbeitete Linie
                    CommonDataNamedLine currentLine = null;
                    // eine hilfweise Linie zum Züberprüfen der Schnittpunkte
                    CommonDataNamedLine checkLine = null;
                    // die neue Teillinie
                    CommonDataNamedLine newSplittedLine = null;
                    // Liste der Linien, die nicht zerlegt wurden und daher erhalten bleiben
                    List<CommonDataNamedLine> removeLineFromOriginalList = new List<CommonDataNamedLine>();
                    // Achse, in die die Linie zergliedert werden soll
                    dalnoRix.EQPAxisTool.EQPTAxisDef axis = null;

                    // Hilfsvariablen
                    int checkIndex = 0;
                    // checknextIndex holds the index after the walk's start segment and serves
                    // only as a loop guard; comparedistance is used both for the station output
                    // and for distances.
                    int checknextIndex = 0;
                    int currentCutPointCheckIndex = 0;
                    double comparedistance = 0;
                    int interatorCounterClosed = 0;

                    // die Bearbeitung wurde beendet. Die aktuelle Teillinie wird meist am Ende
                    // an die Liste angefhängt. Manchmal ist das aber sogar schon erfolgt.
                    bool WorkDoneStop = false;
                    // gibt an, ob die Laufende Teillinie beendet wurde und z. B. neu angelegt werden muss
                    bool subLineEnds = false;

                    // wird gesetzt, wenn die Linie nicht zerlegt wurde und daher erhalten bleibt
                    bool removeFromMemory = false;

                    // der Zusatz für die Polylinienbezeichnung
                    string entryAppend = "";

                    // linegroup anlegen
                    CreateLinegroup(groupName);

                    // falls bereits vorhanden, einen evntuell veryweigten Datenknoten verwenden
                    torvaRel.CommonDataLineTool.UpdateProjectDataNodes();

                    // einmal aktualisieren, um den Datenknoten zu generieren
                    baseModuleInterface._Instance.RefreshCompleteNodes();

                    // zunächst alle LinienListendurchgehen
                    foreach (CommonDataNamedLine line in currentLineList)
                    {
                        // Reset for each line. It ends up true when the line yields no cut points
                        // or no pieces, and it then marks the line as one to keep in
                        // OriginalLineGroup.
                        removeFromMemory = false;

                        // die bearbeitete Linie
                        currentLine = line;

                        // die GAEXAchse hierfür
                        axis = baseModuleLineTool._Instance.GetAxisDef(line);

                        // zunächst die Schnittpunktliste
                        List<SplitCutPoint> cutPointList = new List<SplitCutPoint>();
                        // progressiv durch die gesamte Linie gehen
                        for (int i = 1; i < currentLine.VertexList.Count; i++)
                        {
                            // Hilfslinie mit nur diesen beiden Werten erzeugen
                            checkLine = new CommonDataNamedLine();
                            // Each segment is cut on its own so that every cut point records the
                            // segment indices i - 1 and i it came from. Cut points whose station
                            // the axis cannot determine are not recorded, and a line with fewer
                            // than two vertices yields none.
                            checkLine.AddNamedPoint(currentLine.VertexList[i - 1]);
                            checkLine.AddNamedPoint(currentLine.VertexList[i]);

                            // die Schnittpunkte des DGM mit der Hilfslinie bestimmen
                            foreach (GeoPoint3D cutPoint3d in currentDGM.IF_GetTriangulationContainer().IF_CutOnLine(checkLine.CreateArcPolyline3D(5, 0.02, false)).Cast<GeoPoint3D>().ToList())
                            {
                                // den zugehörigen Stationswert  bestimmen
                                if (axis.GetStationByPoint(cutPoint3d, out comparedistance, false))
                                    // sofern der Station bestimmt werden konnte, den PUnkt
                                    // der Liste ahfängen
                                    cutPointList.Add(new SplitCutPoint(cutPoint3d, i - 1, i, comparedistance));
                            }
                        }

                        // gab es Schnittpunkte?
                        if (cutPointList.Count > 0)
                        {
                            // neue Liste
                            newLineList = new List<CommonDataNamedLine>();

                            // die neue Linie mit der ausgewählten Richtung erstellen
                            newSplittedLine = createNewCopyLine(currentLine);

                            // WorkDoneStop ends the walk of the current line, so it is reset for
                            // every line that has cut points.
                            WorkDoneStop = false;
                            SplitCutPoint currentCutPoint = null;

                            // A closed line starts its first piece at the first cut point found in
                            // vertex order, not at the smallest station, and the walk ends when it
                            // comes back to that point; an open line starts at vertex 0 with no
                            // current cut point.
                            if (currentLine.IsClosed3D())
                            {
                                currentCutPoint = cutPointList.First();
                                newSplittedLine.VertexList.Add(createLineVertexByCutPoint(currentLine, currentCutPoint));
                            }
                            else
                            {
                                currentCutPoint = null;
                                newSplittedLine.VertexList.Add(createLineVertexByVertex(currentLine, 0));
                            }

                            // lastCutPoint keeps the starting cut point for the closing tests of
                            // closed lines; for open lines it stays null and is only read inside
                            // IsClosed3D branches.
                            SplitCutPoint lastCutPoint = currentCutPoint;

                            // Each pass resumes at the segment of currentCutPoint (or at segment
                            // 0) and usually ends when the inner loop finishes a piece;
                            // WorkDoneStop ends the whole walk.
                            while (true)
                            {
                                // Endchecks
                                if (newSplittedLine.VertexList.Count > 1)
                                {
                                    // End checks need two vertices: a closed line is done when the
                                    // piece reaches the starting cut point again, an open line is
                                    // done when it reaches the last vertex, and a piece whose ends
                                    // coincide is closed itself.
                                    if (currentLine.IsClosed3D())
                                    {
                                        if (GeoTool.Get().PointDistance3D(newSplittedLine.VertexList.Last(), lastCutPoint._CutPoint) <= 0.00001)
                                        {
                                            WorkDoneStop = true;
                                            break;
                                        }
                                    }

                                    if (!currentLine.IsClosed3D())
                                    {
                                        if (GeoTool.Get().PointDistance3D(newSplittedLine.VertexList.Last(), currentLine.VertexList.Last()) <= 0.00001)
                                        {
                                            WorkDoneStop = true;
                                            break;
                                        }
                                    }

                                    if (GeoTool.Get().PointDistance3D(newSplittedLine.VertexList.First(), newSplittedLine.VertexList.Last()) <= 0.00001)
                                    {
                                        newSplittedLine.Close3D();
                                        WorkDoneStop = true;
                                    }
                                }
                                // This test sits outside the vertex count test because a finished
                                // piece is replaced by an empty one, and a stop set in the inner
                                // loop must still end the walk.
                                if (WorkDoneStop) break;

                                // currentCutPointCheckIndex marks the segment the walk restarts
                                // on, so its start vertex is not appended again: it lies behind
                                // the cut point, or it is vertex 0 of an open line and was already
                                // added.
                                currentCutPointCheckIndex = 0;
                                if (currentCutPoint != null)
                                    currentCutPointCheckIndex = currentCutPoint._StartIndex;

                                checkIndex = currentCutPointCheckIndex;
                                // checknextIndex is the vertex after the start, wrapped to 0. The
                                // guard below fires when checkIndex reaches it again after more
                                // than two steps, which happens only after a full round on a
                                // closed line. Example: starting at 2 of 5 vertices,
                                // checknextIndex is 3; checkIndex is 3 on step 2 (no stop) and
                                // again on step 7, where the walk stops.
                                checknextIndex = checkIndex + 1;
                                if (checknextIndex == currentLine.VertexList.Count)
                                    checknextIndex = 0;

                                interatorCounterClosed = 0;
                                while (checkIndex < currentLine.VertexList.Count)
                                {
                                    interatorCounterClosed++;
                                    if ((interatorCounterClosed > 2) && (checknextIndex == checkIndex))
                                    {
                                        WorkDoneStop = true;
                                        break;
                                    }

                                    if (checkIndex != currentCutPointCheckIndex)
                                    {
                                        // Cleared after the first step, so when a closed walk
                                        // comes back to the start segment, its vertex is appended
                                        // like any other.
                                        currentCutPointCheckIndex = -1;

                                        // A vertex within 0.00001 of the piece's last vertex, for
                                        // example one lying exactly on a cut point, is not
                                        // appended a second time.
                                        comparedistance = GeoTool.Get().PointDistance3D(currentLine.VertexList[checkIndex], newSplittedLine.VertexList.Last());
                                        if (comparedistance > 0.00001)
                                        {
                                            // Punkt anlegen
                                            newSplittedLine.VertexList.Add(createLineVertexByVertex(currentLine, checkIndex));
                                        }
                                    }
                                    // gibt es Schnittpunkte zwischen den Punkten
                                    // darauf prüfen
                                    List<SplitCutPoint> sortedCutPoints = sortCutPointList(cutPointList, checkIndex);

                                    // The cut points of segment checkIndex arrive in ascending
                                    // station order.
                                    subLineEnds = false;
                                    foreach (SplitCutPoint cPoint in sortedCutPoints)
                                    {
                                        // nicht prüfen, wenn ein Älteres gilt
                                        if ((currentCutPoint != null) && (currentCutPoint._StartIndex == cPoint._StartIndex) &&
                                            (checkIndex == currentCutPointCheckIndex) && (cPoint._Station < currentCutPoint._Station))
                                        {
                                            // On the restart segment, cut points with a smaller
                                            // station than currentCutPoint lie behind the walk and
                                            // are skipped; the current cut point itself is not
                                            // skipped.
                                            continue;
                                        }
                                        else
                                        {
                                            // The distance defaults to 1 so that an empty piece,
                                            // as left by createNewCopyLine after a cut, always
                                            // receives the cut point as its first vertex.
                                            comparedistance = 1;
                                            if (newSplittedLine.VertexList.Count > 0)
                                                comparedistance = GeoTool.Get().PointDistance3D(cPoint._CutPoint, newSplittedLine.VertexList.Last());

                                            if (comparedistance > 0.00001)
                                            {
                                                // Punkt anlegen
                                                newSplittedLine.VertexList.Add(createLineVertexByCutPoint(currentLine, cPoint));
                                                // The cut point becomes currentCutPoint so that the
                                                // next piece resumes on this cut point's segment.
                                                currentCutPoint = cPoint;

                                                // A cut point that only opens a piece does not end
                                                // it, and the loop moves on to the segment's next
                                                // cut point. Example: after a cut the new piece is
                                                // empty, the same cut point becomes vertex 1, and
                                                // the next cut point with a larger station ends the
                                                // piece with two vertices.
                                                if (newSplittedLine.VertexList.Count <= 1) continue;

                                                subLineEnds = true;
                                                break;
                                            }
                                            // A cut point that coincides with the last vertex,
                                            // such as a cut at an existing vertex, is not
                                            // appended, but it still ends a piece that already has
                                            // two vertices.
                                            currentCutPoint = cPoint;

                                            if (newSplittedLine.VertexList.Count <= 1) continue;

                                            subLineEnds = true;
                                            break;
                                        }
                                    }
                                    if (subLineEnds)
                                    {
                                        if (newSplittedLine.VertexList.Count <= 1)
                                        {
                                            break;
                                        }

                                        // The end vertex of every finished piece gets radius 0.
                                        newSplittedLine.VertexList.Last().Radius = 0;

                                        // The Contains check keeps the same piece from being
                                        // listed twice.
                                        if (!newLineList.Contains(newSplittedLine))
                                        {
                                            newLineList.Add(newSplittedLine);
                                        }

                                        // A closed walk that has just cut at its starting point is
                                        // finished; the flag takes effect in the outer loop after
                                        // the new empty piece is created.
                                        if (currentLine.IsClosed3D())
                                        {
                                            if (GeoTool.Get().PointDistance3D(newSplittedLine.VertexList.Last(), lastCutPoint._CutPoint) <= 0.00001)
                                            {
                                                WorkDoneStop = true;
                                            }
                                        }
                                        // The next piece starts empty and gets its first vertex
                                        // from currentCutPoint in the next outer pass.
                                        newSplittedLine = createNewCopyLine(currentLine);
                                        break;
                                    }

                                    // On a closed line the index wraps to 0 and the walk
                                    // continues; on an open line the inner loop ends at the vertex
                                    // count.
                                    checkIndex++;
                                    if (currentLine.IsClosed3D())
                                    {
                                        if (checkIndex == currentLine.VertexList.Count)
                                        {
                                            checkIndex = 0;
                                            continue;
                                        }
                                    }

                                    if (checkIndex == currentLine.VertexList.Count)
                                    {
                                        // At the end of an open line, a piece with fewer than two
                                        // vertices means there is nothing left to add, so the walk
                                        // stops; otherwise the outer loop's end checks run on the
                                        // piece.
                                        if (newSplittedLine.VertexList.Count < 2)
                                        {
                                            WorkDoneStop = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            // letzte Station erzeugen
                            if (newSplittedLine.VertexList.Count > 1)
                            {
                                // The piece still open when the walk stops is kept if it has at
                                // least two vertices, again with radius 0 at its end.
                                newSplittedLine.VertexList.Last().Radius = 0;
                                if (!newLineList.Contains(newSplittedLine))
                                {
                                    newLineList.Add(newSplittedLine);
                                }
                            }

                            if (newLineList.Count > 0)
                            {
                                CommonDataNamedLine subLine = null;
                                // Naming example: a line whose pieces are named A, split at a
                                // surface displayed as H into three pieces, gives A_zerg_H_1,
                                // A_zerg_H_2 and A_zerg_H_3; a single piece gets no number.
                                for (int pi = 0; pi < newLineList.Count; pi++)
                                {
                                    entryAppend = "";
                                    if (newLineList.Count > 1)
                                        entryAppend = "_" + (pi + 1).ToString();

                                    subLine = newLineList[pi];
                                    subLine.Name = subLine.Name + "_zerg_" + currentDGM.IF_GetDisplayName() + entryAppend;

                                    // die neue Linie als neue Linie hinzufügen
                                    // als Erstes an der linegroup
                                    caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.CurrentLineGroup.LineList.Add(newLineList[pi]);

                                    // done becomes true with the first piece added for any line.
                                    done = true;
                                }
                            }
                            else
                            {
                                // Cut points that produced no piece leave the line to be kept, the
                                // same as having no cut points.
                                removeFromMemory = true;
                            }
                        }
                        else
                        {
                            removeFromMemory = true;
                        }

                        // Die nicht zerlegte Linie in die Liste der zu erhaltenden aufnehmen
                        if (removeFromMemory)
                        {
                            if (removeOriginalLines)
                            {
                                removeLineFromOriginalList.Add(currentLine);
                            }
                        }
                    }

                    // removeLineFromOriginalList holds the lines that yielded no pieces, and every
                    // other line of CurrentLineList is removed from OriginalLineGroup. A matched
                    // entry is taken out of that list, so it protects only one occurrence of its
                    // line.
                    if (removeOriginalLines)
                    {
                        bool notifiedLineRemove = false;
                        for (int i = 0; i < currentLineList.Count; i++)
                        {
                            notifiedLineRemove = true;
                            foreach (CommonDataNamedLine removeline in removeLineFromOriginalList)
                            {
                                if (currentLineList[i] == removeline)
                                {
                                    notifiedLineRemove = false;
                                    // The break right after Remove ends the foreach before the
                                    // changed list is enumerated again.
                                    bool datanodeLineRemove = removeLineFromOriginalList.Remove(removeline);
                                    break;
                                }
                            }
                            if (notifiedLineRemove)
                            {
                                bool datanodeLineRemove = OriginalLineGroup.LineList.Remove(currentLineList[i]);
                            }
                        }
                    }

                    // jetzt neuzeichnen und ein Refresh machen lassen
                    originalLineGroup.GetDrawDataBuffer().Redraw();
                    // Both the source group and the target group are redrawn before buffered nodes
                    // and the line group view are refreshed, and this also happens when nothing
                    // was split.
                    caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.CurrentLineGroup.GetDrawDataBuffer().Redraw();
                    caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
                    UpdateDataView();

                    // die Linien aktualisieren
                    caltaBex.projectManagermentUI._Instance.CallReloadLinegroup();

                    return done;
                }
            }
            return false;
        }

        private CommonDataNamedLine createNewCopyLine(CommonDataNamedLine line)
        {
            // The piece takes whatever CreateCopy(true) carries over from the source line, and its
            // vertices are removed so the walk can fill it from scratch.
            CommonDataNamedLine newLine = line.CreateCopy(true);
            newLine.VertexList.Clear();
            return newLine;
        }

        private List<GeoPoint> removeDoubleCutPoints(List<GeoPoint> cutPointList)
        {
            // Keeps the first of each group of points within 0.00001 of each other, in input
            // order, and drops later near-duplicates. Example: points at x 0, 0.000005 and 1 give
            // 0 and 1. The inner loop keeps scanning after a match, which does not change the
            // result.
            List<GeoPoint> resultList = new List<GeoPoint>();
            bool added = true;
            foreach (GeoPoint cutPoint in cutPointList)
            {
                added = true;
                foreach (GeoPoint storedPoint in resultList)
                {
                    if (GeoTool.Get().PointDistance(storedPoint, cutPoint) <= 0.00001)
                    {
                        added = false;
                    }
                }
                if (added)
                    resultList.Add(cutPoint);
            }
            return resultList;
        }

        private List<int> getIndexList(CommonDataNamedLine referenceLine, int indexa, int indexe)
        {
            // Lists the indices from indexa up to, but not including, indexe. Example: on a closed
            // line of 5 vertices, 3 to 1 gives 3, 4, 0; on an open line the list stops at the last
            // vertex, so 3 to 1 gives 3, 4. Equal indices give an empty list.
            List<int> indexList = new List<int>();
            while (indexa != indexe)
            {
                indexList.Add(indexa);
                indexa++;
                if (indexa == referenceLine.VertexList.Count)
                {
                    if (referenceLine.IsClosed())
                        indexa = 0;
                    else break;
                }
            }
            return indexList;
        }

        /// <summary>
        /// Searches backwards from the segment's start vertex for the nearest vertex that does not
        /// coincide with the cut point.
        /// </summary>
        private int getPreviousValidIndex(CommonDataNamedLine referenceLine, SplitCutPoint cutPoint)
        {
            return getNeighborValidIndex(referenceLine, cutPoint._CutPoint, cutPoint._StartIndex, false);
        }

        /// <summary>
        /// Searches forwards from the segment's end vertex for the nearest vertex that does not
        /// coincide with the cut point.
        /// </summary>
        private int getNextValidIndex(CommonDataNamedLine referenceLine, SplitCutPoint cutPoint)
        {
            return getNeighborValidIndex(referenceLine, cutPoint._CutPoint, cutPoint._EndIndex, true);
        }

        private int getNeighborValidIndex(CommonDataNamedLine referenceLine, GeoPoint cutPoint, int currentIndex, bool next)
        {
            // Returns currentIndex as soon as a vertex lies more than 0.00001 from the point, and
            // on a closed line the index wraps at both ends. If the search runs off an open line
            // or returns to its start, it undoes the last step. Example: on an open line of 4
            // vertices, searching forward from 2 with vertices 2 and 3 on the point, the index
            // reaches 4, the loop stops and 3 is returned.
            int startindex = currentIndex;
            while (true)
            {
                if (GeoTool.Get().PointDistance(cutPoint, referenceLine.VertexList[currentIndex]) > 0.00001)
                    return currentIndex;
                if (next) currentIndex++;
                else currentIndex--;
                if (referenceLine.IsClosed())
                {
                    if (currentIndex == referenceLine.VertexList.Count)
                        currentIndex = 0;
                    else if (currentIndex < 0)
                        currentIndex = referenceLine.VertexList.Count - 1;
                }
                if (currentIndex == startindex)
                    break;
                if ((currentIndex == referenceLine.VertexList.Count) || (currentIndex < 0))
                    break;
            }
            if (next) currentIndex--;
            else currentIndex++;

            return currentIndex;
        }

        private CommonDataLineVertex createLineVertexByVertex(CommonDataNamedLine referenceLine, int currentIndex)
        {
            // The copy matches vertex currentIndex, and while the following vertices coincide with
            // it within 0.00001 it takes each one's radius, so a run of duplicates becomes one
            // vertex with the radius of the last in the run. Example: vertices 2 and 3 at one
            // place and vertex 4 elsewhere give a copy of 2 with the radius of 3. On a closed line
            // the scan wraps and stops back at the start; on an open line it stops at the end.
            CommonDataLineVertex resultPoint = referenceLine.VertexList[currentIndex].CreateCopy();
            int startindex = currentIndex;
            while (GeoTool.Get().PointDistance(resultPoint, referenceLine.VertexList[currentIndex]) <= 0.00001)
            {
                resultPoint.Radius = referenceLine.VertexList[currentIndex].Radius;
                currentIndex++;
                if ((referenceLine.IsClosed()) && (currentIndex == referenceLine.VertexList.Count))
                    currentIndex = 0;
                if (currentIndex == startindex)
                    break;
                if (currentIndex == referenceLine.VertexList.Count)
                    break;
            }
            return resultPoint;
        }

        private CommonDataLineVertex createLineVertexByCutPoint(CommonDataNamedLine referenceLine, SplitCutPoint cutPoint)
        {
            // A cut inside a segment takes the radius of the segment's start vertex. If the cut
            // point coincides with the end vertex and possibly with the vertices after it, the
            // radius of the last such vertex replaces it. Example: a cut between 1 and 2 lying on
            // vertex 2, with vertex 3 elsewhere, takes the radius of 2.
            CommonDataLineVertex resultPoint = new CommonDataLineVertex(new CommonDataNamedPoint(cutPoint._CutPoint));
            resultPoint.Radius = referenceLine.VertexList[cutPoint._StartIndex].Radius;
            int currentIndex = cutPoint._EndIndex;
            int startindex = currentIndex;
            while (GeoTool.Get().PointDistance(cutPoint._CutPoint, referenceLine.VertexList[currentIndex]) <= 0.00001)
            {
                resultPoint.Radius = referenceLine.VertexList[currentIndex].Radius;
                currentIndex++;
                if ((referenceLine.IsClosed()) && (currentIndex == referenceLine.VertexList.Count))
                    currentIndex = 0;
                if (currentIndex == startindex)
                    break;
                if (currentIndex == referenceLine.VertexList.Count)
                    break;
            }
            return resultPoint;
        }

        /// <summary>
        /// Sortiert die übergebene Schnittpunktliste aufgrund eines Punktindex. Es wird dann
        /// die Liste der Schnittpunkte zurückgegeben, die mit dem übergebeben Index beginnen.
        /// </summary>
        /// <param name="cutPointList"></param>
        /// <param name="checkIndex"></param>
        private static List<SplitCutPoint> sortCutPointList(List<SplitCutPoint> cutPointList, int checkIndex)
        {
            // Hilfsliste, um alle Points als relevant zu übergeben
            List<int> indexList = new List<int> {checkIndex};
            // Single-index form of the list overload below.
            return sortCutPointList(cutPointList, indexList);
        }

        /// <summary>
        /// Sortiert die übergebene Schnittpunktliste aufgrund einer Punktindexliste. Es wird dann
        /// die Liste der Schnittpunkte zurückgegeben, die mit dem übergebeben indices
        /// beginnen.
        /// </summary>
        /// <param name="cutPointList"></param>
        /// <param name="checkIndexList"></param>
        private static List<SplitCutPoint> sortCutPointList(List<SplitCutPoint> cutPointList, List<int> checkIndexList)
        {
            // Sorts a copy, so the caller's list keeps its order. The result holds the cut points
            // of each listed start index in ascending station, grouped in the order of
            // checkIndexList. Cut points with equal stations may come out in any order, because
            // List.Sort is not stable.
            List<SplitCutPoint> resultList = new List<SplitCutPoint>();

            List<SplitCutPoint> cutPoints = new List<SplitCutPoint>();
            cutPoints.AddRange(cutPointList);
            CutPointComparer comparer = new CutPointComparer();
            cutPoints.Sort(comparer);

            foreach (int checkIndex in checkIndexList)
            {
                foreach (SplitCutPoint point in cutPoints)
                {
                    if (checkIndex == point._StartIndex) resultList.Add(point);
                }
            }
            return resultList;
        }
    }
}
