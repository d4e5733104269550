/*
 * Draws into a lorlaZa.localDisplayList: a circle made of two arcs, and a stepped profile of
 * soil-exchange thickness along a pipe beneath a pit line. SetValues must supply the pit line and
 * section measures before Perform. Perform turns each BodenAustausch station into a compressed x
 * position, takes the pit line's height there, subtracts the scaled thickness and builds one
 * polyline, with addIntermediatePoints and addLastPoints inserting the edges into and out of
 * manhole pits. addPoint and addMeasureData drop near-duplicates, and the collected measure
 * entries are drawn as dimension lines after the polyline.
 */
using System.Drawing;
using System.Linq;
using GeometrieManager;

namespace WeldeLin
{
    public static class clsDrawingTools
    {
        /// <summary>
        /// Joins two half arcs through the top, a side point and the bottom. Only the top and
        /// bottom points are multiplied by scaleFactor, so with radius 1 and scaleFactor 2 the
        /// shape is 2 wide and 4 tall. The text sits at the top point, rotated 90. Any exception
        /// while building or adding the arcs or text returns false.
        /// </summary>
        public static bool DrawCircleScaled(lorlaZa.localDisplayList GL, double centerX, double centerY, double radius, double scaleFactor, string text, double textHigthCrossing)
        {
            var p = new GeometrieManager.GeoPoint(centerX, centerY + (radius * scaleFactor));
            var p2 = new GeometrieManager.GeoPoint(centerX, centerY - (radius * scaleFactor));

            var p3 = new GeometrieManager.GeoPoint(centerX - radius, centerY);
            var p4 = new GeometrieManager.GeoPoint(centerX + radius, centerY);

            try
            {
                GeoArc arc0 = new GeometrieManager.GeoArc();
                bool b0 = arc0.Create(p, p3, p2, false);

                GeoArc arc1 = new GeometrieManager.GeoArc();
                arc1.Create(p2, p4, p, false);

                var c0 = GL.AddArc2D(arc0);
                var c1 = GL.AddArc2D(arc1);

                GL.AddText2D(text, p.X, p.Y, textHigthCrossing, 90.0);
            }
            catch
            {
                return false;
            }

            return true;
        }
    }

    public class DrawingSymbolicSoilExchangeTool
    {
        private GarvotorHaltung internalPipe;
        /// <summary>
        /// A new point or measure entry closer than this to the previous one on both axes counts as
        /// the same and is not added.
        /// </summary>
        private double tolerance = 0.001;
        /// <summary>
        /// Converts thickness values to drawing units; recomputed at the start of each Perform.
        /// </summary>
        private double offsetFactor = 1;
        private double startStation = 0;
        private double endStation;
        /// <summary>
        /// Each tuple holds the x and y of a measure line's lower end and the unscaled thickness it
        /// labels.
        /// </summary>
        private System.Collections.Generic.List<System.Tuple<double, double, double>> measureDataList = new System.Collections.Generic.List<System.Tuple<double, double, double>>();

        double sectionLength = 12;
        double pitLengthReal = 10;
        double pitLengthVirt = 10;
        double endPitFikt = 11;
        double drain1PitHeight = 0.3;
        double drain2PitHeight = 0.3;
        double lineWidth = 0.01;

        // Values
        private GeometrieManager.GeoLine pitLine;
        /// <summary>
        /// SetValues sets this to the higher end of the pit line, and each point added afterwards
        /// lowers it to the smallest y seen.
        /// </summary>
        public double lowestPoint;
        double maxSpace = 2;
        double measureTextSize = 0.15;

        public DrawingSymbolicSoilExchangeTool(GarvotorHaltung pipe)
        {
            internalPipe = pipe;
        }

        public DrawingSymbolicSoilExchangeTool(GarvotorHaltung pipe, double space)
        {
            internalPipe = pipe;
            maxSpace = space;
        }

        public DrawingSymbolicSoilExchangeTool(GarvotorHaltung pipe, double space, double textSize)
        {
            internalPipe = pipe;
            maxSpace = space;
            measureTextSize = textSize;
        }

        /// <summary>
        /// Must be called with a pit line before Perform, which reads pitLine whenever it draws.
        /// With a null pitLine the other values are stored but lowestPoint is left as it was.
        /// </summary>
        public void SetValues(GeometrieManager.GeoLine pitLine, double sectionLength, double pitLengthReal, double pitLengthVirt, double endPitFikt, double drain1PitHeight, double drain2PitHeight, double lineWidth = 0.01)
        {
            this.pitLine = pitLine;
            this.sectionLength = sectionLength;
            this.pitLengthReal = pitLengthReal;
            this.pitLengthVirt = pitLengthVirt;
            this.endPitFikt = endPitFikt;
            this.drain1PitHeight = drain1PitHeight;
            this.drain2PitHeight = drain2PitHeight;
            this.lineWidth = lineWidth;

            if (pitLine != null)
            {
                this.lowestPoint = System.Math.Max(pitLine.SP.Y, pitLine.EP.Y);
            }
        }

        /// <summary>
        /// Returns false and draws nothing with fewer than two soil-exchange entries. At a manhole
        /// without a pit, the drawn range starts at pitLine.SP.X or ends at pitLine.EP.X instead of
        /// 0 or sectionLength.
        /// </summary>
        public bool Perform(lorlaZa.localDisplayList GL)
        {
            measureDataList = new System.Collections.Generic.List<System.Tuple<double, double, double>>();
            if (internalPipe.BodenAustausch.Count > 1)
            {
                GeometrieManager.GeoObjectPolyline PL = new GeometrieManager.GeoObjectPolyline();
                double currentStat, lastLocalStat;
                // Holds the station of the last point placed in the visible range, not a depth; it
                // starts at 0 and serves as the previous station for addIntermediatePoints.
                double lastDepth = 0d;
                double currentScaledDepth = 0d;
                double lastScaledDepth = 0d;

                startStation = 0d;
                endStation = sectionLength;

                offsetFactor = this.CalculateSoilExchangeFactor(GL);

                if (!internalPipe.Manhole1.HasManholePit())
                {
                    startStation = pitLine.SP.X;
                }

                if (!internalPipe.Manhole2.HasManholePit())
                {
                    endStation = pitLine.EP.X;
                }

                for (int i = 1; i <= internalPipe.BodenAustausch.Count; i++)
                {
                    currentStat = internalPipe.getCompressedGlobalStation(0d, internalPipe.BodenAustausch[i - 1].Station, sectionLength, pitLengthReal, pitLengthVirt, endPitFikt);

                    // An entry at station 0 takes its own thickness before addIntermediatePoints
                    // runs, so the start point is drawn at that thickness rather than 0.
                    if (currentStat == 0d)
                    {
                        currentScaledDepth = System.Math.Max(internalPipe.BodenAustausch[i - 1].Dicke, 0d);
                    }


                    this.addIntermediatePoints(PL, lastDepth, currentStat, currentScaledDepth);

                    // start
                    if (internalPipe.Manhole1.HasManholePit()
                        || currentStat >= pitLine.SP.X)
                    {
                        // end
                        if (internalPipe.Manhole2.HasManholePit()
                            || currentStat <= pitLine.EP.X)
                        {
                            // The last entry is skipped when it lies exactly at endStation,
                            // because addLastPoints adds the closing point and its measure there.
                            if ((i - 1 < internalPipe.BodenAustausch.Count - 1)
                                || currentStat != endStation)
                            {
                                currentScaledDepth = System.Math.Max(internalPipe.BodenAustausch[i - 1].Dicke, 0d);

                                // Example: pit line height 5, thickness 0.5 and offsetFactor 2
                                // give 5 - 1.0 = 4.0.
                                var depth = (this.getHeigthOnLineAtXPosition(currentStat)) - (currentScaledDepth * offsetFactor);

                                // The first entry away from the start first gets a point at the
                                // pit line height itself, giving a vertical edge down to the
                                // depth.
                                if ((i - 1 == 0 && currentStat != startStation))
                                {
                                    this.addPoint(PL, currentStat, depth + (currentScaledDepth * offsetFactor));
                                }
                                this.addPoint(PL, currentStat, depth);

                                this.addMeasureData(currentStat, depth, lastScaledDepth, currentScaledDepth, i - 1 == 0, i - 1 == internalPipe.BodenAustausch.Count - 1);
                            }
                            lastDepth = currentStat;
                        }
                    }

                    // The next station is reached at the current thickness, so each thickness runs
                    // flat to the next station and changes there as a vertical step.
                    if (i < internalPipe.BodenAustausch.Count)
                    {
                        lastLocalStat = internalPipe.getCompressedGlobalStation(0d, internalPipe.BodenAustausch[i].Station, sectionLength, pitLengthReal, pitLengthVirt, endPitFikt);
                        this.addIntermediatePoints(PL, lastDepth, lastLocalStat, currentScaledDepth);

                        // start
                        if (internalPipe.Manhole1.HasManholePit()
                            || lastLocalStat >= pitLine.SP.X)
                        {
                            // end
                            if (internalPipe.Manhole2.HasManholePit()
                                || lastLocalStat <= pitLine.EP.X)
                            {
                                var depth = (this.getHeigthOnLineAtXPosition(lastLocalStat)) - (currentScaledDepth * offsetFactor);
                                this.addPoint(PL, lastLocalStat, depth);
                                lastDepth = lastLocalStat;
                            }
                        }
                    }

                    lastScaledDepth = currentScaledDepth;
                }
                // addLastPoints reads the last polyline point, so at least one point must exist by
                // now.
                this.addLastPoints(PL, currentScaledDepth);


                GL.AddPolyline2D(PL, lineWidth);

                foreach (var measureData in measureDataList)
                {
                    // Each measure line rises from the stored point by the scaled thickness and is
                    // labelled with the unscaled value.
                    WeldeLin.Get().drawSymbolicMeassureLine(GL, measureData.Item1, measureData.Item2, measureData.Item1, measureData.Item2 + (measureData.Item3 * offsetFactor), measureData.Item3, measureTextSize);
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// factor1 draws the largest positive thickness maxSpace tall; factor2 draws the smallest
        /// as tall as its two-decimal label is wide plus lineWidth, and the smaller factor wins.
        /// Example: maxSpace 2 and a largest thickness of 0.5 give 4; a smallest of 0.2 with label
        /// width 0.5 gives 0.51 / 0.2 = 2.55, so 2.55 is returned. With no positive thickness both
        /// factors are 1.
        /// </summary>
        private double CalculateSoilExchangeFactor(lorlaZa.localDisplayList GL)
        {
            var dickeList = internalPipe.BodenAustausch.Select(i => i.Dicke).Where(v => v > 0);
            double maxDicke = dickeList.Any() ? dickeList.Max() : 0;
            double minDicke = dickeList.Any() ? dickeList.Min() : 0;

            string longestText = minDicke.ToString("F2");
            SizeF measAss = GL.MeasureText(measureTextSize, longestText);

            var widht = measAss.Width + lineWidth;
            double factor1 = maxDicke > 0 ? (maxSpace / maxDicke) : 1;
            double factor2 = minDicke > 0 ? (widht / minDicke) : 1;

            if (factor2 < factor1)
            {
                return factor2;
            }
            else
            {
                return factor1;
            }
        }

        /// <summary>
        /// Intersects the pit line with a vertical line at stat, reaching 10 beyond the end
        /// heights, and returns the first cut point's y. With no cut, a station past pitLine.EP.X
        /// gets drain2PitHeight and any other gets drain1PitHeight.
        /// </summary>
        private double getHeigthOnLineAtXPosition(double stat)
        {
            GeoLine meassLine = new GeoLine(stat, pitLine.SP.Y - 10, stat, pitLine.EP.Y + 10);
            GeoToolIntersection intersectSection = new GeoToolIntersection();
            intersectSection.SetData(pitLine, meassLine);
            intersectSection.CurrentPerformMode = GeoToolIntersection.PerformMode.OnlyAbsolutePoints;
            if (intersectSection.Perform())
            {
                return intersectSection.GetCutPoint(0).Y;
            }
            else
            {
                if (stat > pitLine.EP.X)
                {
                    return this.drain2PitHeight;
                }
                else
                {
                    return this.drain1PitHeight;
                }
            }
        }

        /// <summary>
        /// A dropped near-duplicate also leaves lowestPoint unchanged.
        /// </summary>
        private void addPoint(GeoObjectPolyline line, double x, double y)
        {
            if (line.PL.Count > 0)
            {
                if (System.Math.Abs(line.PL.Last().X - x) >= this.tolerance || System.Math.Abs(line.PL.Last().Y - y) >= this.tolerance)
                {
                    var a = line.AddPoint(x, y);
                    if (y < this.lowestPoint)
                    {
                        this.lowestPoint = y;
                    }
                }
            }
            else
            {
                line.AddPoint(x, y);
                if (y < this.lowestPoint)
                {
                    this.lowestPoint = y;
                }
            }
        }

        /// <summary>
        /// Inserts the edges where the segment from lastStat to currentStat passes the pit line's
        /// ends. At a manhole with a pit the outer level is its drain pit height, otherwise the pit
        /// line height at the trimmed start or end station.
        /// </summary>
        private void addIntermediatePoints(GeoObjectPolyline line, double lastStat, double currentStat, double currentOffset)
        {
            double height1 = this.drain1PitHeight;

            if (!internalPipe.Manhole1.HasManholePit())
            {
                height1 = getHeigthOnLineAtXPosition(startStation);
            }

            double height2 = this.drain2PitHeight;

            if (!internalPipe.Manhole2.HasManholePit())
            {
                height2 = getHeigthOnLineAtXPosition(endStation);
            }

            // anfang pit davor
            if ((currentStat < pitLine.SP.X
                && lastStat < pitLine.SP.X))
            {
                // Only the very first call adds the start point and its measure; later segments
                // wholly before the pit add nothing.
                if (line.PL.Count == 0)
                {
                    addPoint(line, startStation, height1 - (currentOffset * offsetFactor));
                    this.addMeasureData(startStation, height1 - (currentOffset * offsetFactor), 0, currentOffset, true);
                }
                return;
            }

            // anfang pit
            if (currentStat >= pitLine.SP.X
                && currentStat <= pitLine.EP.X
                && lastStat < pitLine.SP.X)
            {
                if (line.PL.Count == 0)
                {
                    addPoint(line, startStation, height1 - (currentOffset * offsetFactor));
                    this.addMeasureData(startStation, height1 - (currentOffset * offsetFactor), 0, currentOffset, true);
                }

                // Two points at pitLine.SP.X form a vertical edge from the drain pit level to the
                // pit line's start level, both lowered by the scaled thickness.
                if (internalPipe.Manhole1.HasManholePit())
                {
                    addPoint(line, pitLine.SP.X, height1 - (currentOffset * offsetFactor));
                    addPoint(line, pitLine.SP.X, pitLine.SP.Y - (currentOffset * offsetFactor));
                }
                return;
            }

            // anfang pit und ende pit
            if ((currentStat > pitLine.EP.X
                && lastStat < pitLine.SP.X))
            {
                // A segment jumping over the whole pit gets both edges; with the pit line's start
                // left of its end, this test must precede the next, whose condition also matches
                // these stations.
                if (line.PL.Count == 0)
                {
                    addPoint(line, startStation, height1 - (currentOffset * offsetFactor));
                    this.addMeasureData(startStation, height1 - (currentOffset * offsetFactor), 0, currentOffset, true);
                }

                if (internalPipe.Manhole1.HasManholePit())
                {
                    addPoint(line, pitLine.SP.X, height1 - (currentOffset * offsetFactor));
                    addPoint(line, pitLine.SP.X, pitLine.SP.Y - (currentOffset * offsetFactor));
                }

                if (internalPipe.Manhole2.HasManholePit())
                {
                    addPoint(line, pitLine.EP.X, pitLine.EP.Y - (currentOffset * offsetFactor));
                    addPoint(line, pitLine.EP.X, height2 - (currentOffset * offsetFactor));
                }
                return;
            }

            // ende pit
            if ((currentStat > pitLine.EP.X
                && lastStat <= pitLine.EP.X))
            {
                if (internalPipe.Manhole2.HasManholePit())
                {
                    addPoint(line, pitLine.EP.X, pitLine.EP.Y - (currentOffset * offsetFactor));
                    addPoint(line, pitLine.EP.X, height2 - (currentOffset * offsetFactor));
                }
            }
        }

        /// <summary>
        /// Adds the pit edges the last point has not yet passed, then the end point at endStation
        /// with its measure entry.
        /// </summary>
        private void addLastPoints(GeoObjectPolyline line, double currentOffset)
        {
            var lastPointStat = line.PL.Last().X;

            double height1 = this.drain1PitHeight;

            if (!internalPipe.Manhole1.HasManholePit())
            {
                height1 = getHeigthOnLineAtXPosition(startStation);
            }

            double height2 = this.drain2PitHeight;

            if (!internalPipe.Manhole2.HasManholePit())
            {
                height2 = getHeigthOnLineAtXPosition(endStation);
            }

            if (lastPointStat < pitLine.SP.X)
            {
                if (internalPipe.Manhole1.HasManholePit())
                {
                    addPoint(line, pitLine.SP.X, height1 - (currentOffset * offsetFactor));
                    addPoint(line, pitLine.SP.X, pitLine.SP.Y - (currentOffset * offsetFactor));
                }

                if (internalPipe.Manhole2.HasManholePit())
                {
                    addPoint(line, pitLine.EP.X, pitLine.EP.Y - (currentOffset * offsetFactor));
                    addPoint(line, pitLine.EP.X, height2 - (currentOffset * offsetFactor));
                }
            }
            else if (lastPointStat >= pitLine.SP.X
                && lastPointStat <= pitLine.EP.X)
            {
                if (internalPipe.Manhole2.HasManholePit())
                {
                    addPoint(line, pitLine.EP.X, pitLine.EP.Y - (currentOffset * offsetFactor));
                    addPoint(line, pitLine.EP.X, height2 - (currentOffset * offsetFactor));
                }
            }

            addPoint(line, endStation, height2 - (currentOffset * offsetFactor));
            this.addMeasureData(endStation, height2 - (currentOffset * offsetFactor), 0, currentOffset, false, true);
        }

        /// <summary>
        /// At the trimmed start or end one entry is kept; otherwise the step gets two entries 0.2
        /// apart. Example: y 4.0, factor 2, old 0.3, new 0.5 gives (x, 4.4, 0.3) and (x + 0.2, 4.0,
        /// 0.5), and both lines reach the pit line at 5. A shrinking thickness puts the old entry
        /// at x - 0.2 instead.
        /// </summary>
        private void addMeasureData(double x, double y, double lastDepth, double currentDepth, bool isFirst = false, bool isLast = false)
        {
            if ((isFirst && x == startStation) || (isLast && x == endStation))
            {
                this.addMeasureData(System.Tuple.Create(x, y, currentDepth));
            }
            else if (lastDepth < currentDepth)
            {
                this.addMeasureData(System.Tuple.Create(x, y + ((currentDepth - lastDepth) * offsetFactor), lastDepth));
                this.addMeasureData(System.Tuple.Create(x + 0.2, y, currentDepth));
            }
            else
            {
                // An unchanged thickness at the first entry needs no separate entry for the old
                // value.
                if (lastDepth != currentDepth || !isFirst)
                {
                    this.addMeasureData(System.Tuple.Create(x - 0.2, y + ((currentDepth - lastDepth) * offsetFactor), lastDepth));
                }
                this.addMeasureData(System.Tuple.Create(x, y, currentDepth));
            }
        }

        /// <summary>
        /// Same rule as addPoint: an entry within tolerance of the last on both x and y is dropped
        /// even if its thickness differs.
        /// </summary>
        private void addMeasureData(System.Tuple<double, double, double> measureData)
        {
            if (measureDataList.Count > 0)
            {
                if (System.Math.Abs(measureDataList.Last().Item1 - measureData.Item1) >= this.tolerance || System.Math.Abs(measureDataList.Last().Item2 - measureData.Item2) >= this.tolerance)
                {
                    measureDataList.Add(measureData);
                }
            }
            else
            {
                measureDataList.Add(measureData);
            }
        }
    }
}
