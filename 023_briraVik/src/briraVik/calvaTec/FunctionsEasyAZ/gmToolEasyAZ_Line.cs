/*
 * Splits a line object at one point, or cuts out the piece between two points, and measures
 * positions as stations along an axis built from the line's own vertices. SetData must run first,
 * because it stores the work object, its line and that axis. The split methods turn stations back
 * into points on the line and cut the vertex list with SplitLineOnVertex, which treats open and
 * closed lines differently and interpolates the cut point's height. The pieces are left in
 * SplittedLine1 and SplittedLine2. CreateAllNewObjects then turns each long enough piece into a
 * deep copy of the original work object that carries only that piece's vertices.
 */
using torvaRel;
using GeometrieManager;
using calvaTec;
using calvaTec.DataStructures;
using caldero;
using System;
using System.Linq;
using static dalnoRix.EQPAxisTool;
using solsaBex;
using solvino.drareTra;
using fennoNor;
using galvoTo;

namespace briraVik.calvaTec.FunctionsEasyAZ
{
    public class gmToolEasyAZ_Line
    {
        public gmWorkObject gmWork;
        public gmObjectLine gmLineObject;

        /// <summary>
        /// Axis built from the line itself, so a station is a distance along this line; GetStation
        /// and GetPointOnAxis both measure on it.
        /// </summary>
        public EQPTAxisDef mainAxisDef;

        /// <summary>
        /// The line being cut; the split methods read it and write their results only to the two
        /// fields below.
        /// </summary>
        public CommonDataNamedLine CurrentLine;
        public CommonDataNamedLine SplittedLine1;
        public CommonDataNamedLine SplittedLine2;

        /// <summary>
        /// Outputs of CreateAllNewObjects; each stays null when its piece is missing or too short.
        /// </summary>
        public gmWorkObject ResultONE;
        public gmWorkObject ResultTWO;

        public gmToolEasyAZ_Line() { }

        public void SetData(gmWorkObject work)
        {
            gmWork = work;

            // The cast requires the work object to hold a line object; otherwise it throws.
            gmLineObject = (gmObjectLine)work.gmObject;
            CurrentLine = gmLineObject.GetInternalLine().CommonLineObject;

            CreateAxisDefinition();
        }

        /// <summary>
        /// Copies the line's vertex data into a new axis definition, which must be rebuilt if the
        /// line changes.
        /// </summary>
        private void CreateAxisDefinition()
        {
            mainAxisDef = new EQPTAxisDef();
            gmLineObject.InternalLine.CommonLineObject.AddLineDataToAxis(mainAxisDef);
        }

        /// <summary>
        /// Erstellt aus den generierten Linien neue Objekte 
        /// </summary>
        public bool CreateAllNewObjects()
        {
            // Each piece longer than 0.001 in 2D becomes a deep copy of the source work object,
            // with its ID cleared and its vertices replaced by the piece's. Shorter or missing
            // pieces leave their result null. Returns false only when neither result was made.
            ResultONE = null;
            ResultTWO = null;

            double minlength = 0.001;

            //Seg 1
            if (SplittedLine1 != null)
            {
                if (SplittedLine1.CalculateLength2D() > minlength)
                {
                    ResultONE = new gmWorkObject();
                    SerializationTool.DeepCopyInsideFromTo(gmWork, ResultONE);

                    ResultONE.gmObject.GetID().Clear();

                    ResultONE.gmObject.GetInternalLine().CommonLineObject.Clear();
                    ResultONE.gmObject.GetInternalLine().CommonLineObject.AddVerticesFromLine(SplittedLine1);
                }
            }

            //Seg 2
            if (SplittedLine2 != null)
            {
                if (SplittedLine2.CalculateLength2D() > minlength)
                {
                    ResultTWO = new gmWorkObject();
                    SerializationTool.DeepCopyInsideFromTo(gmWork, ResultTWO);

                    ResultTWO.gmObject.GetID().Clear();

                    ResultTWO.gmObject.GetInternalLine().CommonLineObject.Clear();
                    ResultTWO.gmObject.GetInternalLine().CommonLineObject.AddVerticesFromLine(SplittedLine2);
                }
            }

            if (ResultONE == null && ResultTWO == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Projects the point onto the line's own axis and cuts at the foot point. On an open line
        /// both pieces are stored; on a closed line only SplittedLine1 is set, holding the ring
        /// reopened at the cut. Fails when no foot point can be built, or when the foot lies on an
        /// open line's end.
        /// </summary>
        public bool PerformSplitOnPoint(InterfacePointBase onPoint)
        {
            CommonDataLineVertex clv = null;

            double station;
            mainAxisDef.GetStationByPoint(onPoint, out station, false);
            GeoPoint gp = GetPointOnAxis(station);

            if (gp != null)
            {
                clv = new CommonDataLineVertex(new CommonDataNamedPoint(gp.X, gp.Y, gp.Z));
            }

            if (clv != null)
            {
                CommonDataNamedLine selectedPolygon1;
                CommonDataNamedLine selectedPolygon2;

                //Versuche den Split an diesem Zeitppunkt durchzuführen
                if (SplitLineOnVertex(clv, out selectedPolygon1, out selectedPolygon2))
                {
                    SplittedLine1 = selectedPolygon1;
                    SplittedLine2 = selectedPolygon2;

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The swap is limited to open lines because on a closed line the order of the two stations
        /// decides which way round the ring the cut segment runs.
        /// </summary>
        public bool PerformSplitOnPointsToSegment(InterfacePointBase pointStart, InterfacePointBase pointEnd)
        {
            double stationStart;
            bool start = mainAxisDef.GetStationByPoint(pointStart, out stationStart, false);

            double stationEnd;
            bool end = mainAxisDef.GetStationByPoint(pointEnd, out stationEnd, false);

            // On an open line the cut segment runs from the lower to the higher station.
            if (CurrentLine != null && !CurrentLine.IsClosed() && stationEnd < stationStart)
            {
                double tmp = stationStart;
                stationStart = stationEnd;
                stationEnd = tmp;
            }

            return PerformSplitOnStationsToSegment(stationStart, stationEnd);
        }

        /// <summary>
        /// Builds a vertex at each station and cuts twice. On success only SplittedLine1 is set,
        /// holding the part between the stations, and SplittedLine2 is cleared. Example on an open
        /// line with stations 10 and 30: the first cut keeps the part from 10 to the end, and the
        /// second keeps 10 to 30.
        /// </summary>
        public bool PerformSplitOnStationsToSegment(double stationStart, double stationEnd)
        {
            CommonDataLineVertex clv_Start = null;
            CommonDataLineVertex clv_End = null;


            GeoPoint gp = GetPointOnAxis(stationStart);

            if (gp != null)
            {
                clv_Start = new CommonDataLineVertex(new CommonDataNamedPoint(gp.X, gp.Y, gp.Z));
            }

            gp = GetPointOnAxis(stationEnd);

            if (gp != null)
            {
                clv_End = new CommonDataLineVertex(new CommonDataNamedPoint(gp.X, gp.Y, gp.Z));
            }


            if ((clv_Start != null) && (clv_End != null))
            {
                CommonDataNamedLine selectedPolygon1;
                CommonDataNamedLine selectedPolygon2;

                //Versuche den Split an diesem Zeitppunkt durchzuführen
                if (SplitLineOnVertex(CurrentLine, clv_Start, out selectedPolygon1, out selectedPolygon2))
                {
                    // The out parameters are reused here, so the first cut's head piece is thrown
                    // away and selectedPolygon2 becomes the second cut's tail. A closed line only
                    // fills selectedPolygon1, the ring reopened at the start cut, which is cut next.
                    if (SplitLineOnVertex(selectedPolygon2 ?? selectedPolygon1, clv_End, out selectedPolygon1, out selectedPolygon2))
                    {
                        SplittedLine1 = selectedPolygon1;
                        SplittedLine2 = null;

                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Cuts CurrentLine.
        /// </summary>
        public bool SplitLineOnVertex(CommonDataLineVertex vertex, out CommonDataNamedLine line1, out CommonDataNamedLine line2)
        {
            return SplitLineOnVertex(CurrentLine, vertex, out line1, out line2);
        }

        /// <summary>
        /// Open lines give two pieces, split after the previous vertex of the segment closest to
        /// the cut. Closed lines give only line1, which starts and ends at the cut. Returns false
        /// for a null vertex or line, for a vertex within 1e-6 of an open line's end, or when no
        /// closest segment is found.
        /// </summary>
        public bool SplitLineOnVertex(CommonDataNamedLine selectedline, CommonDataLineVertex vertex, out CommonDataNamedLine line1, out CommonDataNamedLine line2)
        {
            line1 = null;
            line2 = null;

            if (vertex != null)
            {
                if (selectedline != null)
                {
                    //Testen, ob der Punkt nicht auf einem Anfangspunkt der Linie liegt
                    if (!selectedline.IsClosed())
                    {
                        if (GeoTool.Get().PointDistance(vertex, selectedline.VertexList[0]) < 0.000001 || GeoTool.Get().PointDistance(vertex, selectedline.VertexList[selectedline.VertexList.Count - 1]) < 0.000001)
                        {
                            return false;
                        }
                    }

                    //Um den nächsten Punkt herum den Segment suchen
                    GeoPoint lotp = new GeoPoint();
                    double pos = 0, dist = 0;
                    GeoTool.SideDef side = default(GeoTool.SideDef);
                    int prevVertexIndex = 0, nextVertexIndex = 0;

                    // prevVertexIndex and nextVertexIndex bound the segment nearest the vertex in
                    // 2D and decide where the cut vertex is inserted.
                    bool result = selectedline.CreatePolyline2D().GetClosestSegment(vertex, ref lotp, out pos, out dist, out side, out prevVertexIndex, out nextVertexIndex, false);

                    if (result == false)
                    {
                        return false;
                    }

                    //Höhe interpolieren
                    vertex.Z = GetInterpolatedHeight(selectedline, new GeoPoint(vertex), prevVertexIndex, nextVertexIndex);
                    // The cut vertex takes the radius stored on the segment's previous vertex.
                    vertex.Radius = selectedline.VertexList[prevVertexIndex].Radius;

                    // 0.0001 * 0.01 is 1e-6. When the cut lies on the next vertex, that vertex's
                    // radius is used instead. On a closed line the last index maps to 0, because
                    // the closing vertex duplicates the first.
                    if (GeoTool.Get().PointDistance(vertex, selectedline.VertexList[nextVertexIndex]) < (0.0001 * 0.01))
                    {
                        int verIndex = nextVertexIndex;
                        if (nextVertexIndex == selectedline.VertexList.Count - 1)
                        {
                            if (selectedline.IsClosed())
                            {
                                verIndex = 0;
                            }
                        }

                        vertex.Radius = selectedline.VertexList[verIndex].Radius;
                        //Vertex muss hier nicht mehr eingefügt werden, denn es existiert schon ein Punkt an derselben Stelle
                    }

                    //Linie in zwei Teile zerschneiden
                    line1 = selectedline.CreateCopy(true);
                    // The copy keeps the line's other properties while its vertices are rebuilt
                    // below.
                    line1.VertexList.Clear();

                    if (selectedline.IsClosed())
                    {
                        //bei geschlossenen Linien muss der eigentliche Splittpunkt direkt am Anfang hinzugefügt werden,
                        //da sonst dieser Punkt anderstwo eventuell wieder angehängt wird
                        line1.VertexList.Add(vertex);

                        // The walk starts at the vertex after the cut, wraps from the end to index
                        // 0, and stops after the cut segment's previous vertex, so line1 runs once
                        // round the ring from the cut back to it.
                        int index_start = nextVertexIndex;
                        int loopCount = 0;

                        while (true)
                        {
                            loopCount++;

                            // Leaves the loop if the walk returns to its starting index without
                            // meeting prevVertexIndex, so it cannot run forever.
                            if (loopCount >= 2 && index_start == nextVertexIndex)
                            {
                                break;
                            }

                            // Index Count wraps to 0, and continue runs the guard above again
                            // before the new index is used.
                            if(index_start >= selectedline.VertexList.Count)
                            {
                                index_start = 0;
                                continue;
                            }

                            CommonDataLineVertex v = selectedline.VertexList[index_start];
                            line1.VertexList.Add(v);

                            //Wenn der letzte Punkt einer geschlossenen Linie kopiert wird muss der Anfangspunkt kopiert werden und NICHT der letzte
                            //Diese sind beide identisch, jedoch der Radius wird hier vom Letzten gezogen, deshalb muss der Anfangspunkt her
                            if (index_start == selectedline.VertexList.Count - 1)
                            {
                                line1.VertexList[line1.VertexList.Count - 1].Radius = selectedline.VertexList[0].Radius;
                            }

                            if (index_start == prevVertexIndex)
                            {
                                // The end is a new vertex built from the cut vertex, while the
                                // start is the cut vertex object itself, so the radius and X/Y
                                // changes below touch only the end.
                                line1.VertexList.Add(new CommonDataLineVertex(vertex));

                                line1.RemoveDoubleVertices();

                                line1.VertexList[line1.VertexList.Count - 1].Radius = 0;

                                //Richtung des letzen Segments kpl korrigieren
                                GeoObjectPolyline3D poly = line1.CreateArcPolyline3D(1, 0.02, false);
                                // The direction of the final segment comes from the arc-sampled
                                // polyline: points within 1e-4 of the end are skipped, and the
                                // first point is used if all are that close.
                                GeoPoint3D last = poly.PL[poly.PL.Count - 1];
                                GeoPoint3D prev = poly.PL[poly.PL.Count - 2];

                                for (int j = poly.PL.Count - 2; j >= 0; j--)
                                {
                                    if(GeoTool.Get().PointDistance(last, poly.PL[j]) > 0.0001)
                                    {
                                        prev = poly.PL[j];
                                        break;
                                    }
                                    else
                                    {
                                        if(j == 0)
                                        {
                                            prev = poly.PL[j];
                                        }
                                    }
                                }

                                GeoPoint p = new GeoPoint(last);
                                double direction = GeoTool.Get().PointDirection(last, prev);
                                // The end is moved 1.1e-6 along that direction, just beyond the
                                // 1e-6 tolerance used above for coinciding points, so the two
                                // ends, both taken from the cut point, no longer lie exactly on
                                // each other.
                                bool makeVector = GeoTool.Get().CalculatePointVector(last, 1.1 * 0.000001, direction, ref p);
                                line1.VertexList[line1.VertexList.Count - 1].X = p.X;
                                line1.VertexList[line1.VertexList.Count - 1].Y = p.Y;

                                break;
                            }

                            index_start++;
                        }
                    }
                    else
                    {
                        line2 = selectedline.CreateCopy(true);
                        line2.VertexList.Clear();

                        int index = 0;

                        // line1 takes vertices 0 through prevVertexIndex and then the cut vertex;
                        // index records where copying stopped so line2 can go on after it.
                        // Example: vertices A, B, C, D with the cut on B–C give line1 A, B, cut
                        // and line2 cut, C, D.
                        for (int i = 0; i < selectedline.VertexList.Count; i++)
                        {
                            index = i;

                            var l = selectedline.VertexList[i];
                            line1.VertexList.Add(l);

                            if (i == prevVertexIndex)
                            {
                                line1.VertexList.Add(vertex);

                                break;
                            }
                        }

                        // line2's first vertex is a fresh vertex holding the cut's coordinates and
                        // radius. It is built before line1's last radius is set to 0, so that
                        // reset does not reach line2.
                        CommonDataLineVertex newV = new CommonDataLineVertex();
                        newV.X = line1.VertexList[line1.VertexList.Count - 1].X;
                        newV.Y = line1.VertexList[line1.VertexList.Count - 1].Y;
                        newV.Z = line1.VertexList[line1.VertexList.Count - 1].Z;
                        newV.Radius = line1.VertexList[line1.VertexList.Count - 1].Radius;


                        line2.VertexList.Add(newV);

                        for (int i = index + 1; i < selectedline.VertexList.Count; i++)
                        {
                            var l = selectedline.VertexList[i];

                            line2.VertexList.Add(l);
                        }

                        line2.Name += "[2]";

                        //Radius des letzten Knickpunkt der Linie 1 auf 0 setzen, da sonst bei Radien ungleich 0 die Info überschrieben wird
                        line1.VertexList[line1.VertexList.Count - 1].Radius = 0;

                        // Removes repeated vertices, such as a cut that lies on an existing
                        // vertex.
                        line1.RemoveDoubleVertices();
                        line2.RemoveDoubleVertices();
                    }

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns only the foot point's X and Y at the station, or null when the axis cannot build
        /// the line there; the height is interpolated later in SplitLineOnVertex.
        /// </summary>
        public GeoPoint GetPointOnAxis(double station)
        {
            GeoPoint res = null;

            GeoLine line1 = new GeoLine();
            GeoPoint lotPoint1 = new GeoPoint();

            if (mainAxisDef.CreateLineAtStation(station, 5, 5, ref line1, ref lotPoint1))
            {
                res = new GeoPoint();
                res.X = lotPoint1.X;
                res.Y = lotPoint1.Y;
            }

            return res;
        }

        /// <summary>
        /// Measures the point and both segment vertices on the line's axis and interpolates
        /// linearly between the vertex heights. On a closed line, a segment crossing the start has
        /// its next station below the previous one, and adding the last station moves it past the
        /// end. Example: last station 100, prev 98, next 3; a point at 1 becomes 101 and next
        /// becomes 103.
        /// </summary>
        public double GetInterpolatedHeight(CommonDataNamedLine line, GeoPoint interpolationPoint, int prevIndex, int nextIndex)
        {
            double interpolationStation = GetStation(mainAxisDef, interpolationPoint);

            double prevInterpolationStation = GetStation(line, mainAxisDef, prevIndex);
            double nextInterpolationStation = GetStation(line, mainAxisDef, nextIndex);

            if (nextInterpolationStation < prevInterpolationStation)
            {
                if (interpolationStation < nextInterpolationStation)
                {
                    interpolationStation = mainAxisDef.GetLastStation().StationValue + interpolationStation;
                }

                nextInterpolationStation = mainAxisDef.GetLastStation().StationValue + nextInterpolationStation;
            }

            GeoPoint3D prevPoint = new GeoPoint3D(line.VertexList[prevIndex]);
            GeoPoint3D nextPoint = new GeoPoint3D(line.VertexList[nextIndex]);

            return GetInterpolatedHeight(prevPoint.Z, nextPoint.Z, interpolationStation, prevInterpolationStation, nextInterpolationStation);
        }


        /// <summary>
        /// grad is the change in station per unit of height, so the result is prevHeight plus the
        /// station offset divided by grad. Example: heights 10 and 12 at stations 100 and 120 give
        /// grad 10, so station 110 gives 11. Equal heights make grad infinite and the offset 0.
        /// Equal heights at equal stations give NaN, which returns prevHeight.
        /// </summary>
        public double GetInterpolatedHeight(double prevHeight, double nextHeight, double interpolationStation, double previousStation, double nextStation)
        {
            double height = nextHeight - prevHeight;
            double grad = (nextStation - previousStation) / height;

            if (!double.IsNaN(grad))
            {
                if (interpolationStation >= previousStation)
                {
                    return prevHeight + ((interpolationStation - previousStation) / grad);
                }
                else
                {
                    return prevHeight - ((previousStation - interpolationStation) / grad);
                }
            }

            return prevHeight;
        }

        /// <summary>
        /// Returns the projected station, or 0 when the axis cannot project the point.
        /// </summary>
        public double GetStation(EQPTAxisDef axisDef, GeoPoint point)
        {
            double station = 0;
            double distance = 0;
            GeoTool.SideDef sd = default(GeoTool.SideDef);

            if (axisDef.GetStationByPoint(point, out distance, out sd))
            {
                station = distance;
            }

            return station;
        }

        /// <summary>
        /// Measures the point on a temporary axis built from the given line.
        /// </summary>
        public double GetStation(CommonDataNamedLine line, GeoPoint point)
        {
            EQPTAxisDef defaxisDef = new EQPTAxisDef();

            line.AddLineDataToAxis(defaxisDef);

            return GetStation(defaxisDef, point);
        }

        /// <summary>
        /// A closed line's closing vertex coincides with its first. For that vertex the point is
        /// shifted 1e-3 in the direction given by the final two points of the arc-sampled polyline,
        /// and 1e-3 is added back to its station, so it is measured on the last segment and not at
        /// the shared start point.
        /// </summary>
        public double GetStation(CommonDataNamedLine line, EQPTAxisDef axisDef, int pointIndex)
        {
            GeoPoint p = new GeoPoint();

            if (line.IsClosed())
            {
                if (pointIndex == line.VertexList.Count - 1)
                {
                    GeoObjectPolyline poly = line.CreateArcPolyline3D(1, 0.02, false).Create2DPolyline();
                    double direction = GeoTool.Get().PointDirection(poly.PL[poly.PL.Count - 1], poly.PL[poly.PL.Count - 2]);

                    GeoTool.Get().CalculatePointVector(line.VertexList[pointIndex], 1e-3 , direction, ref p);

                    return GetStation(axisDef, p) + 1e-3;
                }
            }

            p = new GeoPoint(line.VertexList[pointIndex]);

            return GetStation(axisDef, p);
        }
    }
}
