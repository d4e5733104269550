/*
 * Splits a picked line where it meets two further picked lines and replaces it in the model by the
 * pieces that do not lie between the two cutters. PerformingFunction gathers three picks in the
 * shared selection. GetSplittedLines then gets cut points from CadModuleFunctionLineCalculation
 * and wraps them through GetLinkedCutPoints into CutPoint entries holding station, segment index
 * and cutter number. It walks the line's vertices to build pieces from cut to cut, and the cut
 * that ends one piece, kept in rootCutPoint, starts the next. Visible flags on the pieces decide
 * which are returned and added to the model.
 */
using GeometrieManager;
using valtenia;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace lorlaVex.FUNCTIONS
{
    /// <summary>
    /// Klasse zur Unterteilung einer Linie an den Schnittpunkten mit zwei weiteren Linien
    /// </summary>
    public class CadModuleFunctionSplitLines : CadModuleFunctionBaseClass
    {

        public CadModuleFunctionSplitLines()
        {

        }

        /// <summary>
        /// 3 Linien auswählen
        /// Schnittpunkte der ersten Linie mit den beiden anderen berechnen
        /// Bildung von Einzellinien von Schnittpunkt zu Schnittpunkt
        ///  Die Ausgangslinie wird gelöscht, die sichtbaren Teillinien werden hinzugefügt
        /// </summary>
        public override bool PerformingFunction()
        {
            var tool = cadModuleInteractiveTool._Instance;
            tool.InitSelection();
            while (true)
            {
                // Select line
                if (tool.SelectedObjectList.Count == 0) IC.DisplayText(Properties.cmMessages.cmModuleFunction_PickFirstLine);
                else if (tool.SelectedObjectList.Count == 1) IC.DisplayText(Properties.cmMessages.cmModuleFunction_PickSecondLine);
                else if (tool.SelectedObjectList.Count == 2) IC.DisplayText(Properties.cmMessages.cmModuleFunction_PickThirdLine);
                else break;

                // Picks accumulate because the selection is not cleared. Picking the same line
                // twice does not raise the count, since AddSelectedObject rejects a repeat, so the
                // same prompt appears again. A cancelled pick ends the function.
                if (!tool.SelectObject(typeof(cadDataCurveNamedLineSpecialVersion), false)) break;

                if (tool.SelectedObjectList.Count == 3)
                {
                    var linelist = GetSplittedLines(tool);
                    // The list is empty when either cutter misses the first line. In that case the
                    // model stays unchanged.
                    if (linelist.Count > 0)
                    {
                        // Only the first pick, the line being split, is removed; the two cutters
                        // remain in the model.
                        bool rem = ((cadDataCurveNamedLineSpecialVersion)tool.SelectedObjectList[0]).RemoveObject(null);

                        foreach (var newline in linelist)
                        {
                            cadDataConnection._Instance.GetSimpleModel().AddToModelSpace(newline);
                        }

                        cadDataConnection._Instance.Redraw();
                        caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.ForceRefreshCompleteGraficWithCalculation();
                    }

                    // Clearing the selection lets the next three picks start a new split without
                    // leaving the function.
                    tool.InitSelection();
                }
            }

            tool.InitSelection();

            return true;
        }


        /// <summary>
        /// Ermittlung der Unterteilung von Linien an Schitteinflüssen
        /// </summary>
        private List<cadDataCurveNamedLineSpecialVersion> GetSplittedLines(cadModuleInteractiveTool tool)
        {
            var splittedSubLinelist = new List<cadDataCurveNamedLineSpecialVersion>();

            // Zu unterteilende Linie, alles wird an diese Linie angebunden
            var line = (cadDataCurveNamedLineSpecialVersion)tool.SelectedObjectList[0];
            var line1 = (cadDataCurveNamedLineSpecialVersion)tool.SelectedObjectList[1];
            var line2 = (cadDataCurveNamedLineSpecialVersion)tool.SelectedObjectList[2];

            // Schnittpunkte holen
            var cutpointList1 = CadModuleFunctionLineCalculation.GetCutPoints(line.InternalLine.CreateArcPolyline3D(5, 0.02, false).Create2DPolyline(), line1.InternalLine.CreateArcPolyline3D(5, 0.02, false).Create2DPolyline(), GeometrieManager.GeoTool.MeetPointDef.MeetUndefined);
            var cutpointList2 = CadModuleFunctionLineCalculation.GetCutPoints(line.InternalLine.CreateArcPolyline3D(5, 0.02, false).Create2DPolyline(), line2.InternalLine.CreateArcPolyline3D(5, 0.02, false).Create2DPolyline(), GeometrieManager.GeoTool.MeetPointDef.MeetUndefined);

            var cutpoints1 = CadModuleFunctionLineCalculation.GetSoloCutPoints(cutpointList1);
            var cutpoints2 = CadModuleFunctionLineCalculation.GetSoloCutPoints(cutpointList2);

            // Both cutters must meet the line at least once; otherwise the returned list is empty.
            if (cutpoints1.Count > 0)
            {
                if (cutpoints2.Count > 0)
                {
                    var rawSplittedLines = new List<cadDataCurveNamedLineSpecialVersionExtended>();
                    CutPoint rootCutPoint = null;
                    int currentRootIndex = 0;
                    // Holds the cuts of the first cutter followed by those of the second, not
                    // sorted. Ordering happens per segment in the loop below.
                    var cutpoints = GetLinkedCutPoints(line, cutpoints1, cutpoints2);

                    // Hauptlinienunterteilung
                    cadDataCurveNamedLineSpecialVersionExtended newline;
                    bool foundEnd = false;
                    // Each pass builds one piece. A pass that reaches the line's last vertex
                    // without a second cut ends the loop.
                    do
                    {
                        newline = new cadDataCurveNamedLineSpecialVersionExtended();
                        if (rootCutPoint != null)
                        {
                            // Bestimme das erste Indexpaar
                            foreach (var cp in cutpoints)
                            {
                                // rootCutPoint is itself an entry of cutpoints, so this match
                                // finds at least that entry. If several entries share its
                                // coordinates, the last one decides currentRootIndex.
                                if (cp._CutPoint.X == rootCutPoint._CutPoint.X && cp._CutPoint.Y == rootCutPoint._CutPoint.Y)
                                {
                                    currentRootIndex = cp._Indexa;
                                }
                            }
                        }

                        // Bilde die SubLinie
                        int actualLine1a = 0;
                        int actualLine2a = 0;
                        double diff2 = 0;
                        foundEnd = false;

                        for (int i = currentRootIndex; i < line.InternalLine.VertexList.Count; i++)
                        {
                            // For every piece after the first, the vertex at currentRootIndex lies
                            // at or before the root cut, so it is skipped. The piece then begins
                            // at the cut instead. The first piece starts with vertex 0.
                            if (!(i == currentRootIndex && (rawSplittedLines.Count > 0 || newline.InternalLine.VertexList.Count > 0)))
                            {
                                if (newline.InternalLine.VertexList.Count == 0)

                                    diff2 = 1;
                                else
                                    diff2 = GeoTool.Get().PointDistance(line.InternalLine.VertexList[i], newline.InternalLine.VertexList[newline.InternalLine.VertexList.Count - 1]);
                                // A vertex is appended only if it lies more than 0.00001 from the
                                // piece's last vertex; an empty piece takes it at once.
                                if (diff2 > 0.00001)
                                {
                                    var newPt = line.InternalLine.VertexList[i].CreateCopy();
                                    newline.InternalLine.VertexList.Add(newPt);
                                }
                            }

                            // Schnitpunkte mit diesem Punkt a
                            List<CutPoint> tempList = new List<CutPoint>();
                            foreach (var cutp in cutpoints)
                            {
                                if (i == cutp._Indexa)
                                {
                                    tempList.Add(cutp);
                                }
                            }

                            // Sortiere nach Station
                            double station = GetStation(line.InternalLine, new GeoPoint(line.InternalLine.VertexList[i]));
                            if (line.InternalLine.VertexList[i] == line.InternalLine.VertexList[line.InternalLine.VertexList.Count - 1])
                            {
                                station = GetEndStation(line.InternalLine);
                            }
                            var scomp = new CutPointComparer(station);
                            // The comparer subtracts the same root station from both sides, so the
                            // cuts end up in ascending station order.
                            tempList.Sort(scomp);


                            // The >= test lets the root cut itself through. It becomes the first
                            // vertex of the new piece and sets actualLine1a to the cutter that
                            // started the piece.
                            foreach (var cutp in tempList)
                            {
                                // Füge Schnittpunkt an; cuts before the piece's start in the
                                // same segment belong to earlier pieces.
                                if (cutp._Indexa == i && (rootCutPoint == null || cutp._Station >= rootCutPoint._Station))
                                {
                                    if (newline.InternalLine.VertexList.Count == 0)

                                        diff2 = 1;
                                    else
                                        diff2 = GeoTool.Get().PointDistance(cutp._CutPoint, newline.InternalLine.VertexList[newline.InternalLine.VertexList.Count - 1]);
                                    if (diff2 > 0.00001)
                                    {
                                        var newPt = new torvaRel.CommonDataLineVertex();
                                        newPt.X = cutp._CutPoint.X;
                                        newPt.Y = cutp._CutPoint.Y;
                                        newPt.Radius = cutp._Radius;
                                        newline.InternalLine.VertexList.Add(newPt);

                                        // After the break, rootCutPoint holds the cut that ended
                                        // this piece, and the next pass resumes from it.
                                        rootCutPoint = cutp;
                                        // Only pieces after the first begin at a cut. The first
                                        // piece begins at vertex 0, so its actualLine1a stays 0.
                                        if (newline.InternalLine.VertexList.Count == 1)
                                            actualLine1a = cutp._CutLineIndex;

                                        // The second cut on a piece closes it and records which
                                        // cutter ended it.
                                        if (newline.InternalLine.VertexList.Count > 1)
                                        {
                                            actualLine2a = cutp._CutLineIndex;
                                            foundEnd = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            if (foundEnd) break;
                        }


                        // A piece running from a cut of one cutter to a cut of the other lies
                        // between the two lines and is hidden. Pieces between two cuts of the same
                        // cutter stay visible. So do pieces with a zero index, which start at
                        // vertex 0 or run to the line's end.
                        if (actualLine1a != 0 && actualLine2a != 0 && actualLine1a != actualLine2a)
                        {
                            newline.Visible = false;
                        }

                        rawSplittedLines.Add(newline);
                    }
                    while (foundEnd == true);

                    // The end pieces take the opposite of their neighbours. Example: an open line
                    // from 0 to 100 is cut by line1 at 30 and line2 at 60. This gives pieces 0-30
                    // (indices 0,1), 30-60 (1,2, hidden) and 60-100 (2,0), so the first and last
                    // pieces become visible.
                    if (rawSplittedLines.Count >= 3)
                    {
                        rawSplittedLines[0].Visible = !rawSplittedLines[1].Visible;
                        rawSplittedLines[rawSplittedLines.Count - 1].Visible = !rawSplittedLines[rawSplittedLines.Count - 2].Visible;
                    }

                    // Die anfängliche unsichtbare Linie muss an den Ladeplatz kopiert werden, wenn es eine geschlossen Linie ist
                    if (line.InternalLine.IsClosed())
                    {
                        if (rawSplittedLines[0].Visible || rawSplittedLines[rawSplittedLines.Count - 1].Visible)
                        {
                            rawSplittedLines[0].Visible = false;
                            rawSplittedLines[rawSplittedLines.Count - 1].Visible = true;
                            // The final piece drops its last vertex, then receives copies of the
                            // first piece's vertices. The first piece is hidden so it is not added
                            // a second time.
                            rawSplittedLines[rawSplittedLines.Count - 1].InternalLine.VertexList.RemoveAt(rawSplittedLines[rawSplittedLines.Count - 1].InternalLine.VertexList.Count - 1);
                            foreach (var vertex in rawSplittedLines[0].InternalLine.VertexList)
                            {
                                rawSplittedLines[rawSplittedLines.Count - 1].InternalLine.VertexList.Add(vertex.CreateCopy());
                            }
                        }
                    }

                    // Übergebe sichtbare Linien
                    foreach (var raw in rawSplittedLines)
                    {
                        // Each returned piece is a new object whose vertices come from the
                        // original line and its cut points.
                        if (raw.Visible) splittedSubLinelist.Add(raw);
                    }
                }
            }

            return splittedSubLinelist;
        }


        /// <summary>
        /// Visible starts true for every piece and is cleared in GetSplittedLines for pieces that
        /// must not be returned.
        /// </summary>
        public class cadDataCurveNamedLineSpecialVersionExtended : cadDataCurveNamedLineSpecialVersion
        {
            public bool Visible = true;
        }

        /// <summary>
        /// Builds an axis from the line and returns the distance found for the point along it. If
        /// GetStationByPoint fails, the result is 0.
        /// </summary>
        public double GetStation(torvaRel.CommonDataNamedLine line, GeoPoint point)
        {
            double station = 0;
            dalnoRix.EQPAxisTool.EQPTAxisDef ad = new dalnoRix.EQPAxisTool.EQPTAxisDef();
            line.AddLineDataToAxis(ad);

            GeoTool.SideDef side = default(GeoTool.SideDef);
            double distance = 0;
            if (ad.GetStationByPoint(point, out distance, out side))
            {
                station = distance;
            }
            return station;
        }


        /// <summary>
        /// Returns the upper bound of the axis station range built from the line, which
        /// GetSplittedLines and GetLinkedCutPoint use for the last vertex.
        /// </summary>
        public double GetEndStation(torvaRel.CommonDataNamedLine line)
        {
            double station = 0;
            double end = 0;
            dalnoRix.EQPAxisTool.EQPTAxisDef ad = new dalnoRix.EQPAxisTool.EQPTAxisDef();
            line.AddLineDataToAxis(ad);
            bool exec = ad.GetStationRange(out station, out end);
            return end;
        }


        /// <summary>
        /// Ermittle zusammenhägende Schnittpunkte, Basislinie wird untergeordnet zusammengefasst
        /// </summary>
        private List<CutPoint> GetLinkedCutPoints(cadDataCurveNamedLineSpecialVersion line, List<GeoPoint> cutpointList1, List<GeoPoint> cutpointList2)
        {
            // Cuts of the first cutter get cutter index 1, those of the second get 2. The
            // difference between the two indices is what hides a piece in GetSplittedLines.
            var list = new List<CutPoint>();
            foreach (var cutpoint in cutpointList1)
            {

                var linkCutpoint = GetLinkedCutPoint(line, cutpoint, 1);
                list.Add(linkCutpoint);

            }
            foreach (var cutpoint in cutpointList2)
            {


                var linkCutpoint = GetLinkedCutPoint(line, cutpoint, 2);
                list.Add(linkCutpoint);
            }

            return list;
        }


        /// <summary>
        /// ia ends as the last vertex whose station does not exceed the cut station, and ie as the
        /// first vertex beyond it. Example: with vertex stations 0, 10, 25 and 40, a cut at 18
        /// gives ia 1 and ie 2. A cut at 40 gives ia 3 and leaves ie at 0.
        /// </summary>
        private CutPoint GetLinkedCutPoint(cadDataCurveNamedLineSpecialVersion line, GeoPoint cutpoint, int cutIndex)
        {
            int ia = 0;
            int ie = 0;

            double stationCut = GetStation(line.InternalLine, cutpoint);

            // Bestimme 2 Punkte der Linie die 
            for (int i = 0; i < line.InternalLine.VertexList.Count; i++)
            {
                var pt = line.InternalLine.VertexList[i];
                double stationPt = GetStation(line.InternalLine, new GeoPoint(pt));
                if (pt == line.InternalLine.VertexList[line.InternalLine.VertexList.Count - 1])
                {
                    stationPt = GetEndStation(line.InternalLine);
                }

                if (stationPt <= stationCut)
                {

                    ia = i;
                }
                else
                {
                    ie = i;
                    break;
                }
            }

            // The radius of vertex ia is carried along and copied onto the vertex created at this
            // cut.
            double radius = line.InternalLine.VertexList[ia].Radius;

            return new CutPoint(cutpoint, stationCut, ia, ie, radius, cutIndex);
        }


        /// <summary>
        /// One intersection of the split line with a cutter. It holds the cut point, its station on
        /// the split line, the vertex indices around it, the radius from vertex Indexa and the
        /// cutter number.
        /// </summary>
        public class CutPoint
        {
            private GeoPoint cutPoint;
            private double station;
            private int indexa;
            private int indexe = 1;
            private double radius;
            private int cutLineIndex;

            public CutPoint(GeoPoint point, double lineStation, int ia, int ie, double r, int lineIndex)
            {
                this.cutPoint = point;
                this.station = lineStation;
                this.indexa = ia;
                this.indexe = ie;
                this.radius = r;
                this.cutLineIndex = lineIndex;
            }

            public GeoPoint _CutPoint
            {
                get
                {
                    return cutPoint;
                }
                set
                {
                    cutPoint = value;
                }
            }

            public double _Station
            {
                get
                {
                    return station;
                }
                set
                {
                    station = value;
                }
            }

            public int _Indexa
            {
                get
                {
                    return indexa;
                }
                set
                {
                    indexa = value;
                }
            }

            public int _Indexe
            {
                get
                {
                    return indexe;
                }
                set
                {
                    indexe = value;
                }
            }

            public double _Radius
            {
                get
                {
                    return radius;
                }
                set
                {
                    radius = value;
                }
            }

            public int _CutLineIndex
            {
                get
                {
                    return cutLineIndex;
                }
                set
                {
                    cutLineIndex = value;
                }
            }
        }

        /// <summary>
        /// Orders cut points by station. The root station is subtracted from both sides, so it does
        /// not change the order.
        /// </summary>
        public class CutPointComparer : IComparer<CutPoint>
        {
            private double rootStation = 0;
            public CutPointComparer(double station)
            {
                rootStation = station;
            }
            public int Compare(CutPoint x, CutPoint y)
            {
                CutPoint a = x;
                CutPoint b = y;
                double ax = a._Station - rootStation;
                double bx = b._Station - rootStation;
                return ax.CompareTo(bx);
            }
        }


        /// <summary>
        /// The constructor registers this function with cadModuleInteractiveTool before
        /// PerformSingleFunction runs it.
        /// </summary>
        public static void CallFunction()
        {
            var fun = new CadModuleFunctionSplitLines();

            var success = fun.PerformSingleFunction();
        }


    }
}
