/*
 * Builds earthwork quantities from soil layers along a sewer section and maintains the soil layer
 * definitions held in WeldeLin.Get().dtLayers. CreateAreaLisWithLayerSearching finds the layer
 * below a given one, or the pit bottom, and fills gaps in its coverage from the layer beneath it.
 * CreateAreaList then clips both layers to the pit calculation range and samples cross-section
 * areas at trench stations and at layer vertices, keyed by station so each station appears once.
 * CreateVolume splits such an area list into runs of relevant areas, and
 * TryCreateSingleVolumeByLines turns each run into a 3D volume from four parallel edge lines. It
 * then attaches quantities as metre positions, horizontal segment volumes or vertical segment
 * volumes. The single instance is created on the first read of _Instance and shared by all later
 * callers.
 */
namespace WeldeLin
{
    using GeometrieManager;
    using zalroRia;
    using static dalnoRix.EQPAxisTool;
    using ixderen.LineDataFunctions;
    using zendaZa;
    using torvaRel;
    using solvino;
    using static solvino.Einheiten;
    using solvino.zalroRia;
    using gardeZo;
    using fennoNor;
    using fenreNo;
    using global::WeldeLin.TrenchStations;
    using ObreDex;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Zentrale Klasse für die Berechnung von Mengen auf Basis von Erdschichten (Bodenschichten).
    /// 
    /// Diese Klasse kapselt:
    /// - Aufbau der Stationsflächenlisten zwischen zwei Schichten (CreateAreaList)
    /// - Erstellung der Bodenvolumenkörper und ihrer Mengen (CreateVolume)
    /// - Positionen für die Meterabrechnung
    /// - Verwaltung der Erdschichtdefinitionen in WeldeLin.dtLayers
    /// </summary>
    public sealed class clsSoilLayers
    {
        #region Fields

        /// <summary>
        /// Backing field of the shared instance; it stays null until _Instance is read for the
        /// first time.
        /// </summary>
        private static clsSoilLayers instance;

        #endregion

        #region Constructors

        /// <summary>
        /// Private so that the only way to obtain an object is the _Instance property.
        /// </summary>
        private clsSoilLayers() { }

        #endregion

        #region Properties

        /// <summary>
        /// Zugriff auf die globale Instanz der Erdschichten-Tool-Klasse.
        /// </summary>
        public static clsSoilLayers _Instance
        {
            get
            {
                // Created on the first read; every later read returns the same object, so nothing
                // here holds per-call state.
                if (instance == null)
                {
                    instance = new clsSoilLayers();
                }
                return instance;
            }
        }

        #endregion

        /// <summary>
        /// Adds areaStat to areaDict only if its station does not exceed maxStat and testStation
        /// accepts it. The ref is passed on because testStation may raise upperLevel, and the
        /// adjusted value is what gets stored.
        /// </summary>
        private void TestAndAddStation(Dictionary<int, areaAtStation> areaDict, ref areaAtStation areaStat, double maxStat)
        {
            if (areaStat.station > maxStat) { return; }

            if (testStation(ref areaStat))
            {
                // The key is the station in steps of 0.0001, truncated toward zero. For example,
                // 12.34567 becomes 123456.7 and then 123456, so two stations inside the same
                // 0.0001 step share one key.
                int key = (int)(areaStat.station * 10000);
                // On a duplicate key the first area added wins. In CreateAreaList, trench station
                // areas are inserted before layer vertex samples, so they take precedence at the
                // same station.
                if (!areaDict.ContainsKey(key))
                {
                    areaDict.Add(key, areaStat);
                }
            }
        }

        /// <summary>
        /// Validates one area in place: it lifts an almost flat area to the minimum height and
        /// rejects an area whose upper level lies clearly below its lower level.
        /// </summary>
        private bool testStation(ref areaAtStation areaStat)
        {
            const double marginThreshold = 0.001;

            // Near-equal levels are forced to exactly one margin of height. For example, lower
            // 100.0000 and upper 100.0004 differ by 0.0004, so upper becomes 100.001. Likewise,
            // upper 99.9995 becomes 100.001.
            if (Math.Abs(areaStat.lowerLevel - areaStat.upperLevel) < marginThreshold)
            {
                // das kommt vor, einfach um ein Promille runter
                areaStat.upperLevel = areaStat.lowerLevel + marginThreshold;
            }

            // Only an inversion larger than the margin is rejected. For example, upper 99.99
            // against lower 100.00 logs an error and returns false, so that station contributes no
            // area.
            if (areaStat.upperLevel < areaStat.lowerLevel - marginThreshold)
            {
                GARVOTOR_errorList._Instance.addError("oberer Wert < der untere Wert" + areaStat.station.ToString() + " kein Bodenvolumen");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Schneidet Haltung und Bodenschichten im minimalen Abstand von den Schächten entfernt ab.
        /// </summary>
        /// <param name="upperLayer">Bodenschicht.</param>
        /// <param name="minStation">Minimaler Bereich.</param>
        /// <param name="maxStation">Maximaler Bereich.</param>
        /// <returns>Bodenschicht.</returns>
        public soilLayer GetCutLayer(soilLayer upperLayer, double minStation, double maxStation, bool isManholPit1, bool isManholPit2)
        {
            // A null layer, or one with fewer than two vertices, is returned unchanged rather than
            // copied.
            if (upperLayer == null || upperLayer.VertexList.Count < 2)
            {
                return upperLayer;
            }

            // A copy is made only when the layer reaches beyond the range at either end. Otherwise
            // the original instance itself is returned, so callers must not assume they received a
            // copy they may modify.
            if ((upperLayer.VertexList[0].Station < minStation) || (upperLayer.VertexList.Last().Station > maxStation))
            {
                // Schicht wird erst verkürzt
                soilLayer newUpperLayer = upperLayer.CreateCopy();

                layerVertex foundVertex = null;
                List<layerVertex> vertexToRemoveBegin = new List<layerVertex>();
                List<layerVertex> vertexToRemoveEnd = new List<layerVertex>();

                // Vertices are tested on the original layer but changed on the copy at the same
                // index i, so the copy is expected to hold its vertices in the same order as the
                // original.
                for (int i = 0; i < upperLayer.VertexList.Count; i++)
                {
                    if (upperLayer.VertexList[i].Station < minStation)
                    {
                        // With a manhole pit at the start and no vertex exactly at minStation yet,
                        // the first out-of-range vertex is moved onto minStation instead of being
                        // removed. Trace: vertices at -0.5, -0.2 and 0.3 with minStation 0 give
                        // -0.5 moved to 0; then -0.2 finds that vertex and is marked for removal.
                        foundVertex = newUpperLayer.VertexList.Find(vertex => vertex.Station == minStation);
                        if (isManholPit1 && foundVertex == null) { newUpperLayer.VertexList[i].Station = minStation; }
                        else { vertexToRemoveBegin.Add(newUpperLayer.VertexList[i]); }
                    }
                    else if (upperLayer.VertexList[i].Station > maxStation)
                    {
                        // Mirror of the start case: with a pit at the end, the first vertex beyond
                        // maxStation is moved onto it and any later ones are marked for removal.
                        foundVertex = newUpperLayer.VertexList.Find(vertex => vertex.Station == maxStation);
                        if (isManholPit2 && foundVertex == null) { newUpperLayer.VertexList[i].Station = maxStation; }
                        else { vertexToRemoveEnd.Add(newUpperLayer.VertexList[i]); }
                    }
                }

                // Removal happens after the loop, so the indexes used inside the loop stay valid
                // while it runs.
                if (vertexToRemoveBegin.Count > 0)
                {
                    foreach (layerVertex vertex in vertexToRemoveBegin)
                    {
                        bool found = newUpperLayer.VertexList.Remove(vertex);
                    }

                    // After trimming the start, a boundary vertex is added at minStation, with its
                    // elevation interpolated on the original layer. This is skipped if a vertex
                    // already lies within 0.0011 of minStation, for example one moved there for a
                    // pit.
                    foundVertex = newUpperLayer.VertexList.Find(vertex => Math.Abs(vertex.Station - minStation) < 0.0011);
                    if (foundVertex == null) { newUpperLayer.addVertex(minStation, upperLayer.getElevationAtStation(minStation)); }
                }

                if (vertexToRemoveEnd.Count > 0)
                {
                    foreach (layerVertex vertex in vertexToRemoveEnd)
                    {
                        bool found = newUpperLayer.VertexList.Remove(vertex);
                    }

                    // Same boundary completion at maxStation for the trimmed end.
                    foundVertex = newUpperLayer.VertexList.Find(vertex => Math.Abs(vertex.Station - maxStation) < 0.0011);
                    if (foundVertex == null) { bool found = newUpperLayer.addVertex(maxStation, upperLayer.getElevationAtStation(maxStation)); }
                }

                // Moved or added vertices may not sit in order, so the list is re-sorted using
                // layerVertex's own ordering before it is returned.
                newUpperLayer.VertexList.Sort();
                return newUpperLayer;
            }

            return upperLayer;
        }

        /// <summary>
        /// area at one station between upper and lower layer
        /// </summary>
        /// <param name="locUpperLayer"></param>
        /// <param name="lowerLayer"></param>
        /// <param name="station"></param>
        /// <param name="wP"></param>
        /// <returns></returns>
        private areaAtStation createAreaStation(soilLayer locUpperLayer, soilLayer lowerLayer, double station, WidthPair wP, double pavementThicknessOld, double pavementThicknessNew)
        {
            // The upper elevation goes into the constructor and the lower elevation is read from
            // lowerLayer at the same station. Width and both pavement thicknesses are stored as
            // passed.
            double upperZ = locUpperLayer.getElevationAtStation(station);
            return new areaAtStation(station, upperZ, true)
            {
                lowerLevel = lowerLayer.getElevationAtStation(station),
                pitWidth = wP,
                PavementThicknessOld = pavementThicknessOld,
                PavementThicknessNew = pavementThicknessNew
            };
        }

        /// <summary>
        /// Creates a list with edges from vertices.
        /// </summary>
        /// <param name="layer">Soil layer.</param>
        /// <returns>List of edges.</returns>
        public static List<valtenia.VectorGeometry.Edge> GetAsEdges(soilLayer layer)
        {
            // Each pair of neighbouring vertices becomes one edge, with station as X, elevation as
            // Y and Z set to 0. So n vertices give n−1 edges, and an empty or single-vertex layer
            // gives an empty list.
            List<valtenia.VectorGeometry.Edge> edges = new List<valtenia.VectorGeometry.Edge>();

            for (int i = 1; i < layer.VertexList.Count; i++)
            {
                valtenia.VectorGeometry.Point p1 = new valtenia.VectorGeometry.Point(
                    layer.VertexList[i - 1].Station, layer.VertexList[i - 1].Elevation, 0.0);
                valtenia.VectorGeometry.Point p2 = new valtenia.VectorGeometry.Point(
                    layer.VertexList[i].Station, layer.VertexList[i].Elevation, 0.0);
                edges.Add(new valtenia.VectorGeometry.Edge(p1, p2));
            }

            return edges;
        }

        /// <summary>
        /// Retrieves a copy of a specific soil layers polygon with reduced legth.
        /// If the soil layer is shorter than sewers pit this soil layer is returned as copy.
        /// </summary>
        /// <param name="sewer">A specific Haltung.</param>
        /// <param name="layer">Soil layer.</param>
        /// <returns>Shortened soil layer.</returns>
        private static soilLayer ShortenLayerPoly(GarvotorHaltung sewer, soilLayer layer)
        {
            // The new layer keeps oZ and isZulage but spans exactly StartStatPitCalc to
            // EndStatPitCalc. Both ends are interpolated from the source layer, and only vertices
            // strictly between them are copied.
            soilLayer shortLayer = new soilLayer(layer.oZ, layer.isZulage);
            double minPitCalcX = sewer.StartStatPitCalc;
            double maxPitCalcX = sewer.EndStatPitCalc;

            shortLayer.VertexList.Add(new layerVertex(minPitCalcX, layer.getElevationAtStation(minPitCalcX)));
            foreach (layerVertex vertex in layer.VertexList)
            {
                if (vertex.Station <= minPitCalcX) { continue; }
                // The break relies on the source vertices being in ascending station order. For
                // example, with a range of 0.5 to 47, vertices at 0.5 and 47 themselves are
                // skipped and replaced by the interpolated end points.
                if (vertex.Station >= maxPitCalcX) { break; }
                shortLayer.VertexList.Add(new layerVertex(vertex.Station, vertex.Elevation));
            }
            shortLayer.VertexList.Add(new layerVertex(maxPitCalcX, layer.getElevationAtStation(maxPitCalcX)));

            return shortLayer;
        }

        /// <summary>
        /// Creates an area table from given layers at the sewer section.
        /// </summary>
        /// <param name="sewer">Area corresponds to this sewer section.</param>
        /// <param name="upperLayer">Upper layer.</param>
        /// <param name="lowerLayer">Lower layer.</param>
        /// <returns>Area table.</returns>
        public List<areaAtStation> CreateAreaList(GarvotorHaltung sewer, soilLayer upperLayer, soilLayer lowerLayer)
        {
            // Returns an empty list when the upper layer has fewer than two vertices or there are
            // fewer than two relevant trench stations. The lower layer is expected to have at
            // least one vertex.
            List<areaAtStation> areaList = new List<areaAtStation>();
            if (upperLayer.VertexList.Count < 2) { return areaList; }
            Dictionary<int, areaAtStation> areaDict = new Dictionary<int, areaAtStation>();

            areaAtStation areaStat = null;

            // anfangs- und endstation der pipe im mandes bestimmen
            double minStat = Math.Max(upperLayer.VertexList[0].Station, lowerLayer.VertexList[0].Station);
            // The common range starts at the later of the two first stations and ends at the
            // earlier of the two last stations, so only the part where both layers exist is
            // considered.
            double maxStat = Math.Min(upperLayer.VertexList.Last().Station, lowerLayer.VertexList.Last().Station);

            // The range is further narrowed to the pit calculation range. For example, an upper
            // layer from 0 to 50, a lower layer from -1 to 48 and a pit from 0.5 to 47 give a
            // range of 0.5 to 47.
            minStat = Math.Max(minStat, sewer.StartStatPitCalc);
            maxStat = Math.Min(maxStat, sewer.EndStatPitCalc);

            bool isManholPit1 = false;
            bool isManholPit2 = false;
            // A pit end is flagged only if the manhole has a pit and the clipped range really
            // reaches that pit boundary within 0.002. The flag lets GetCutLayer move vertices onto
            // the boundary.
            if (sewer.Manhole1.HasManholePit(false)) { if (Math.Abs(minStat - sewer.StartStatPitCalc) < 0.002) isManholPit1 = true; }
            if (sewer.Manhole2.HasManholePit(false)) { if (Math.Abs(maxStat - sewer.EndStatPitCalc) < 0.002) isManholPit2 = true; }

            // Both layers are cut to the same range with the same flags, so the later elevation
            // lookups use matching extents.
            soilLayer locUpperLayer = GetCutLayer(upperLayer, minStat, maxStat, isManholPit1, isManholPit2);
            soilLayer locLowerLayer = GetCutLayer(lowerLayer, minStat, maxStat, isManholPit1, isManholPit2);

            #region get stations to calculate
            // Only stations whose meanings change the cross-section, such as start, kink, width
            // change, depth steps, pavement and end, are sampled here. Support and prolongation
            // stations are not.
            List<TrenchStation> trenchStationList = sewer.TrenchStationList
                .Where(s => s.HasAnyMeaning(TrenchStationMeanings.TrenchStart |
                                            TrenchStationMeanings.Kink |
                                            TrenchStationMeanings.WidthChange |
                                            TrenchStationMeanings.DepthStep125 |
                                            TrenchStationMeanings.DepthStepLV |
                                            TrenchStationMeanings.Pavement |
                                            TrenchStationMeanings.TrenchEnd)).ToList();

            // With fewer than two such stations no area list is produced at all, even if the
            // layers have vertices.
            if (trenchStationList.Count < 2) { return areaList; }

            for (int i = 0; i < trenchStationList.Count; i++)
            {
                TrenchStation starStat = trenchStationList[i];
                // Stations outside the clipped range are skipped, but i still counts positions in
                // the whole filtered list. So the first/last branches below refer to the ends of
                // that list, not to the ends of the range.
                if (starStat.StationValue < minStat) { continue; }
                if (starStat.StationValue > maxStat) { continue; }

                TrenchStationGeom geomToCheck = null;
                TrenchStationGeom geomToCheck2 = null;
                // The first station has geometry only behind it and the last only before it. An
                // interior station takes pavement from the geometry before it, and width and layer
                // index from the geometry behind it.
                if (i == 0)
                {
                    geomToCheck = starStat.GeomBehind;
                    geomToCheck2 = starStat.GeomBehind;
                }
                else if (i == trenchStationList.Count - 1)
                {
                    geomToCheck = starStat.GeomBefore;
                    geomToCheck2 = starStat.GeomBefore;
                }
                else
                {
                    geomToCheck = starStat.GeomBefore;
                    geomToCheck2 = starStat.GeomBehind;
                }

                // Pavement thickness is applied only when the upper layer's sortIndex equals
                // sewer.LayerList.Count, the topmost position. For any other layer both
                // thicknesses are 0.
                double pTold = (geomToCheck != null && (locUpperLayer.sortIndex == sewer.LayerList.Count)) ? geomToCheck.PavementThicknessOld : 0.0;
                double pTnew = (geomToCheck != null && (locUpperLayer.sortIndex == sewer.LayerList.Count)) ? geomToCheck.PavementThicknessNew : 0.0;

                // geomToCheck2 is used without a null check, so every station that reaches this
                // point needs the corresponding GeomBefore or GeomBehind.
                areaStat = createAreaStation(locUpperLayer, locLowerLayer, starStat.StationValue, geomToCheck2.TrenchWidths, pTold, pTnew);
                areaStat.deepestLayerIndexLV = geomToCheck2.LayerIndex;
                // The upper limit for accepting areas is the value of the last filtered trench
                // station, not maxStat.
                TestAndAddStation(areaDict, ref areaStat, trenchStationList.Last().StationValue);

                // At an interior station where the width changes, a second area is added 0.001
                // earlier with the previous segment's width, so the width jump becomes a
                // near-vertical step. For example, a width of 1.0 before and 1.4 after station
                // 20.0 gives areas at 19.999 (1.0) and 20.0 (1.4), with keys 199990 and 200000.
                if (i > 0 && i < trenchStationList.Count - 1)
                {
                    // Both calls are made on the same station object, so this compares the width
                    // before the station with the width after it.
                    if (starStat.GetPreviousTrenchWidth() != trenchStationList[i].GetFollowingTrenchWidth())
                    {
                        // For the topmost layer, the extra area takes the pavement of the segment
                        // before the station. Otherwise the values from the main area at this
                        // station are reused.
                        if (trenchStationList[i - 1].GeomBehind != null)
                        {
                            if (locUpperLayer.sortIndex == sewer.LayerList.Count)
                            {
                                pTold = trenchStationList[i - 1].GeomBehind.PavementThicknessOld;
                                pTnew = trenchStationList[i - 1].GeomBehind.PavementThicknessNew;
                            }
                        }
                        areaStat = createAreaStation(locUpperLayer, locLowerLayer, starStat.StationValue - 0.001, trenchStationList[i - 1].GetFollowingTrenchWidthPair(), pTold, pTnew);
                        TestAndAddStation(areaDict, ref areaStat, trenchStationList.Last().StationValue);
                    }
                }
            }

            // Every upper layer vertex within the range, with 0.001 tolerance, is sampled as well.
            // Width and pavement are taken from the sewer at that station, not from a trench
            // geometry.
            foreach (layerVertex vertex in locUpperLayer.VertexList)
            {
                if (vertex.Station > minStat - 0.001)
                {
                    if (vertex.Station < maxStat + 0.001)
                    {
                        areaStat = new areaAtStation(vertex.Station, vertex.Elevation, true);
                        areaStat.lowerLevel = locLowerLayer.getElevationAtStation(vertex.Station);
                        areaStat.pitWidth = sewer.GetPitWidthAtStation(vertex.Station);
                        (double, double) pavementThicknes = sewer.GetPavementThicknessAtStation(vertex.Station);
                        areaStat.PavementThicknessOld = pavementThicknes.Item1;
                        areaStat.PavementThicknessNew = pavementThicknes.Item2;
                        TestAndAddStation(areaDict, ref areaStat, trenchStationList.Last().StationValue);
                    }
                }
            }

            // The lower layer vertices are sampled the same way with the roles swapped: the lower
            // level comes from the vertex and the upper level is interpolated.
            foreach (layerVertex vertex in locLowerLayer.VertexList)
            {
                if (vertex.Station > minStat - 0.001)
                {
                    if (vertex.Station < maxStat + 0.001)
                    {
                        areaStat = new areaAtStation(vertex.Station, vertex.Elevation, false);
                        areaStat.upperLevel = locUpperLayer.getElevationAtStation(vertex.Station);
                        areaStat.pitWidth = sewer.GetPitWidthAtStation(vertex.Station);
                        (double, double) pavementThicknes = sewer.GetPavementThicknessAtStation(vertex.Station);
                        areaStat.PavementThicknessOld = pavementThicknes.Item1;
                        areaStat.PavementThicknessNew = pavementThicknes.Item2;
                        TestAndAddStation(areaDict, ref areaStat, trenchStationList.Last().StationValue);
                    }
                }
            }

            // The dictionary holds each station key once. Sorting by areaAtStation's own ordering
            // turns the collected areas into the final sequence.
            areaList = areaDict.Values.ToList();
            areaList.Sort();
            #endregion

            return areaList;
        }

        /// <summary>
        /// Returns an area list with calculation of layers out of database.
        /// </summary>
        /// <param name="sewer">A specific Haltung.</param>
        /// <param name="upperLayer">Upper layer.</param>
        /// <returns>List of areas along pitch.</returns>
        public List<areaAtStation> CreateAreaLisWithLayerSearching(GarvotorHaltung sewer, soilLayer upperLayer)
        {
            // Returns an empty list if the upper layer has fewer than two vertices, if the lower
            // layer cannot be found, or if the lookup throws.
            List<areaAtStation> areaList = new List<areaAtStation>();
            if (upperLayer.VertexList.Count < 2) { return areaList; }

            // nach der nächst tieferen Boden-Schicht suchen
            soilLayer locLowerLayer = null;
            int sortIndex = 0;

            // A positive sortIndex means a lower soil layer exists at sortIndex − 1. At 0 the pit
            // bottom serves as the lower boundary instead.
            if (upperLayer.sortIndex > 0)
            {
                // The lower layer is copied so that the gap filling below never changes the layer
                // stored on the sewer. Any exception shows a warning naming the sewer and ends
                // with an empty list.
                try { locLowerLayer = sewer.GetSoilLayerByIndey(upperLayer.sortIndex - 1).CreateCopy(); }
                catch (Exception) { DialogResult dlgRes = garvotorMessageBox.ShowMessage(sewer.ToString() + ": keinen Boden definiert", "Fehler", IconTypes.Warnung); return areaList; }
                if (locLowerLayer == null) { return areaList; }
                sortIndex = locLowerLayer.sortIndex;
                // Gap filling runs only if the lower layer starts more than 0.001 after the pit
                // start or ends more than 0.001 before the pit end.
                if (locLowerLayer.VertexList[0].Station > sewer.StartStatPitCalc + 0.001 || locLowerLayer.VertexList.Last().Station < sewer.EndStatPitCalc - 0.001)
                {
                    soilLayer nextLayer = null;
                    // The gaps are filled from the next layer further down. When the lower layer
                    // is already the lowest, the pit bottom is used and sortIndex becomes -1.
                    if (sortIndex > 0)
                    {
                        sortIndex--;
                        nextLayer = sewer.GetSoilLayerByIndey(sortIndex);
                    }
                    else
                    {
                        nextLayer = sewer.GetPitBottomAsLayer();
                        sortIndex = -1;
                    }

                    double x = 0.0;
                    soilLayer newLayer = new soilLayer(locLowerLayer.oZ, locLowerLayer.isZulage);
                    #region Vertex ergänzen
                    // At the front, vertices of the next layer before the lower layer's start are
                    // taken over. If the elevations differ by more than 0.001 at the joint, a
                    // vertex 0.001 earlier is added at the next layer's elevation. For example, a
                    // start at 5.0 with elevation 98 over 97 below adds (4.999, 97).
                    if (locLowerLayer.VertexList[0].Station > sewer.StartStatPitCalc + 0.001)
                    {
                        foreach (layerVertex vertex in nextLayer.VertexList)
                        {
                            // The break assumes the next layer's vertices are in ascending station
                            // order.
                            if (vertex.Station >= locLowerLayer.VertexList[0].Station) { break; }
                            _ = newLayer.addVertex(vertex, false);
                        }
                        x = locLowerLayer.VertexList[0].Station;
                        if (Math.Abs(locLowerLayer.VertexList[0].Elevation - nextLayer.getElevationAtStation(x)) > 0.001)
                        {
                            x -= 0.001;
                            // The step vertex is added to locLowerLayer before the loop below
                            // copies all of its vertices, so it ends up in newLayer as well.
                            _ = locLowerLayer.addVertex(x, nextLayer.getElevationAtStation(x));
                        }
                    }
                    foreach (layerVertex vertex in locLowerLayer.VertexList) //alle übernehmen
                    {
                        _ = newLayer.addVertex(vertex, false);
                    }

                    // At the back, a step vertex 0.001 after the last station is added directly to
                    // newLayer. It is followed by the next layer's vertices lying more than 0.001
                    // beyond that station.
                    if (locLowerLayer.VertexList.Last().Station < sewer.EndStatPitCalc - 0.001)
                    {
                        x = locLowerLayer.VertexList.Last().Station;
                        if (Math.Abs(locLowerLayer.VertexList.Last().Elevation - nextLayer.getElevationAtStation(x)) > 0.001)
                        {
                            x += 0.001;
                            _ = newLayer.addVertex(x, nextLayer.getElevationAtStation(x));
                        }
                        foreach (layerVertex vertex in nextLayer.VertexList)
                        {
                            if (vertex.Station > locLowerLayer.VertexList.Last().Station + 0.001)
                            {
                                _ = newLayer.addVertex(vertex, false);
                            }
                        }
                    }

                    #endregion

                    // Vertices were appended from three sources, so the list is sorted before it
                    // replaces locLowerLayer as a copy.
                    newLayer.VertexList.Sort();
                    locLowerLayer = newLayer.CreateCopy();
                }
            }
            else
            {
                // For the lowest layer the pit bottom is the lower boundary, and it is copied like
                // any other layer.
                locLowerLayer = sewer.GetPitBottomAsLayer().CreateCopy();
            }
            if (locLowerLayer == null) { return areaList; }
            // From here the area list is built exactly as for two explicitly given layers.
            return CreateAreaList(sewer, upperLayer, locLowerLayer);
        }

        /// <summary>
        /// Creates a comprehensive 3D soil volume model for a sewer section.
        /// Processes excavation profiles through discrete cross-sections along sewer parameters,
        /// generating volume objects with quantities based on selected cut types.
        /// Integrates with sewer system data, material properties, and station-specific area calculations.
        /// Handles volume creation through line-based interpolation and quantity container generation.
        /// </summary>
        /// <param name="sewer">Target GarvotorHaltung sewer section object containing geometry and excavation data.</param>
        /// <param name="upperLayer">Soil layer defining excavation boundaries and material properties.</param>
        /// <param name="areaList">Station-based area measurements defining volume cross-section profiles.</param>
        /// <param name="cutType">Excavation classification type determining quantity calculation methodology.</param>
        public void CreateVolume(GarvotorHaltung sewer, soilLayer upperLayer, List<areaAtStation> areaList, cutTypes cutType)
        {
            // A layer with fewer than two vertices produces no volume.
            if (upperLayer.VertexList.Count < 2) { return; }
            // The middle axis is built on demand because TryCreateParallels needs it to place the
            // edge lines.
            if (sewer.middleAxis == null) { sewer.middleAxis = sewer.GetNewMiddleAxis(); }

            // Splits areaList into runs of relevant areas, each bordered by one non-relevant area
            // raised by 0.001. Trace for R R N N R R: the first run is a0, a1, a2+; a3 is dropped
            // at first, then at a4 the first run is built and a new one starts with a3+, a4, a5.
            // The areas in the caller's list are modified in place.
            bool actIsRelevant = true;

            var areaToDo = new List<areaAtStation>();

            for (int i = 0; i < areaList.Count; i++)
            {
                areaAtStation areaStat = areaList[i];

                if (areaStat.HasRelevantArea())
                {
                    if (actIsRelevant)
                    {
                        areaToDo.Add(areaStat);
                    }
                    else //ansonsten ein neues Bodenvolumen erstellen
                    {
                        // The collected run becomes a volume before the list is cleared. A run
                        // with fewer than two areas logs an error and yields no volume.
                        _ = TryCreateSingleVolumeByLines(sewer, upperLayer, areaToDo, cutType);
                        actIsRelevant = true;
                        areaToDo.Clear();
                        if (i > 0)
                        {
                            areaAtStation previousArea = areaList[i - 1];
                            // The non-relevant neighbour opens the new run. Raising it by 0.001
                            // gives that boundary area at least a sliver of height.
                            previousArea.upperLevel += 0.001;
                            areaToDo.Add(previousArea);
                        }
                        areaToDo.Add(areaStat);
                    }
                }
                else
                {
                    if (actIsRelevant) // beim 1. mal müssen wir den Vorgänger holen
                    {
                        // Only the first non-relevant area after a relevant run is kept, to close
                        // that run. Further non-relevant areas are skipped.
                        areaStat.upperLevel += 0.001;
                        areaToDo.Add(areaStat);
                    }

                    actIsRelevant = false;
                }
            }

            // The final run is built here. If areaList was empty, this list is empty and an error
            // is logged.
            _ = TryCreateSingleVolumeByLines(sewer, upperLayer, areaToDo, cutType);
        }

        /// <summary>
        /// Generates a 3D volume object by calculating parallel lines through longitudinal cross-sections
        /// at specified station intervals. Creates volume geometry and associated quantity containers
        /// based on cut type and material parameters.
        /// </summary>
        /// <param name="sewerSection">Reference to the sewer section object containing geometry and material data.</param>
        /// <param name="upperLayer">The layer being processed for volume calculation.</param>
        /// <param name="areaList">List of area measurements along the sewer alignment.</param>
        /// <param name="cutType">Parameters to define 3D appearance and material properties.</param>
        /// <returns>True if volume was successfully generated; false otherwise.</returns>
        private bool TryCreateSingleVolumeByLines(GarvotorHaltung sewerSection, soilLayer upperLayer, List<areaAtStation> areaList, cutTypes cutType)
        {
            // An error is logged for fewer than two areas, but execution continues.
            // TryCreateParallels then returns false, so the method ends without a volume.
            if(areaList.Count < 2)
            {
                GARVOTOR_errorList._Instance.addError($"Beim erstellen des Volumenkörpers an Haltung: {sewerSection} ist ein Fehler aufgetreten: Keinen gültigen '{cutType}'-Volumenkörper gefunden");
            }

            var volumeCreator = new TC_VolumeByLongitudinalLines();
            Color surfaceColor = Color.Gray;
            string matName = "unbenannt";
            // For the layer cut type, the colour and name come from the layer definition row
            // matching typeID. Otherwise the name is "Aushub" and the colour is derived from the
            // layer's oZ.
            if (cutType == cutTypes.layer)
            {
                surfaceColor = GetLineColorAndNameByID(upperLayer.typeID, sewerSection.EntwTypeParent, out matName, out _, out _);
            }
            else
            {
                matName = "Aushub";
                surfaceColor = WeldeLin.Get().GetColorByOZ(upperLayer.oZ);
            }

            string volumeName = $"{matName} von Haltung: {sewerSection}";
            GARVOTORMaterial material = new GARVOTORMaterial(surfaceColor, volumeName);

            // The parallels are returned in a fixed order: orientationLeft, orientationRight,
            // edgeLeft, edgeRight. Index 0 is used as the base axis below.
            if (!TryCreateParallels(sewerSection.middleAxis, areaList, sewerSection.ToString(), out List<CommonDataNamedLine> parallels))
            {
                return false;
            }

            CommonDataNamedLine axisByBase = parallels[0];
            volumeCreator.TryCreateVolumeByLines(axisByBase, parallels, volumeName, null, material, out VolumeObject3D volume3D);

            // The quantity type is Aushub by default and AushubUser only for the layer cut type.
            QtoTypes type = QtoTypes.Aushub;
            if (cutType == cutTypes.layer) { type = QtoTypes.AushubUser; }
            VolumenObjektSewer volume = new VolumenObjektSewer(volume3D, upperLayer.layerID, type, sewerSection.Nummer, sewerSection.GetDewateringTypeParent().ToString(), sewerSection.TotalFinalizationReal);

            #region Positionsnummern für Meterabrechnung

            // The volume is registered on the sewer before any quantities are attached, so all
            // three branches below add to the same registered object.
            sewerSection.AushubObjekte.Add(volume);
            if (WeldeLin.Get().IsCutAsMeters(true))
            {
                // averageZ is the mean of the sewer's start and end Z, and avDeep is the mean of
                // the first and last area heights. For example, heights of 2.0 and 3.0 give 2.5,
                // placing the marker at averageZ + 1.25.
                double averageZ = (sewerSection.Haltungsanfang.Z + sewerSection.Haltungsende.Z) / 2.0;
                double avDeep = (areaList[0].upperLevel - areaList[0].lowerLevel + areaList.Last().upperLevel - areaList.Last().lowerLevel) / 2.0;
                if (!WeldeLin.Get().hasAllowancePosition())
                {
                    string locSoilOZ = "";
                    // With metre billing per section, one position is created for each stretch
                    // between consecutive areas, each with its own depth-based soil OZ.
                    if (WeldeLin.Get().isMeterAsSection)
                    {
                        double x = 0.0;
                        // Near-identical station pairs (under 0.002 apart, such as width steps)
                        // are skipped and set x = 0.001, so the next stretch starts that much
                        // earlier. For example, stations 20, 29.999, 30 and 40 give stretches
                        // 20–29.999 and 29.999–40. At i == 0 a duplicate pair at positions 1 and 2
                        // instead moves the first start back by 0.001.
                        for (int i = 0; i < areaList.Count - 1; i++)
                        {
                            if (i == 0)
                            {
                                if (areaList.Count > 2) { if (Math.Abs(areaList[i + 1].station - areaList[i + 2].station) < 0.002) { x = 0.001; } }
                            }

                            if (Math.Abs(areaList[i].station - areaList[i + 1].station) < 0.002)
                            {
                                // nächste Station gleich aber einer davor war nicht gleich
                                if (i > 1) { x = 0.001; }
                                continue;
                            }
                            // The depth of a stretch is the mean of the heights at its two ends,
                            // and it selects the soil OZ for that stretch.
                            avDeep = (areaList[i].upperLevel - areaList[i].lowerLevel + areaList[i + 1].upperLevel - areaList[i + 1].lowerLevel) / 2.0;
                            locSoilOZ = WeldeLin.Get().GetSoilOZ(0, avDeep, sewerSection.GetDewateringTypeParent(), sewerSection);
                            CreateMeterPos(sewerSection, volume, areaList[i].station - x, areaList[i + 1].station, averageZ + avDeep / 2.0, locSoilOZ);
                            x = 0.0;
                        }
                    }
                    else
                    {
                        // Without per-section billing, one position covers the whole run. Its
                        // depth is either the larger of the two end heights or the average,
                        // depending on isCutFromMidDepth.
                        if (!WeldeLin.Get().isCutFromMidDepth)
                        {
                            var maxdeep = Math.Max(areaList[0].upperLevel - areaList[0].lowerLevel, areaList.Last().upperLevel - areaList.Last().lowerLevel);
                            locSoilOZ = WeldeLin.Get().GetSoilOZ(0, maxdeep, sewerSection.GetDewateringTypeParent(), sewerSection);
                        }
                        else
                        {
                            locSoilOZ = WeldeLin.Get().GetSoilOZ(0, avDeep, sewerSection.GetDewateringTypeParent(), sewerSection);
                        }

                        CreateMeterPos(sewerSection, volume, areaList[0].station, areaList.Last().station, averageZ + avDeep / 2.0, locSoilOZ);
                    }
                }
                else
                {
                    // With an allowance position, the whole run is billed once with the main soil
                    // OZ. Extra positions are added for segments between trench stations,
                    // including support and shoring stations, that go deeper than the main depth.
                    List<TrenchStation> trenchStationList = sewerSection.TrenchStationList.Where(s => s.HasAnyMeaning(TrenchStationMeanings.TrenchStart |
                                                                                                                      TrenchStationMeanings.Kink |
                                                                                                                      TrenchStationMeanings.WidthChange |
                                                                                                                      TrenchStationMeanings.Support |
                                                                                                                      TrenchStationMeanings.TrenchEnd |
                                                                                                                      TrenchStationMeanings.Prolongation |
                                                                                                                      TrenchStationMeanings.OtherChange |
                                                                                                                      TrenchStationMeanings.UserShoring)).ToList();

                    double avDeepX = 0.0;
                    // avDeepX receives the depth belonging to the main soil OZ and serves as the
                    // threshold for the extra positions.
                    string locSoilOZ = WeldeLin.Get().getMainSoilOZ(sewerSection.GetDewateringTypeParent(), out avDeepX);
                    double avZ = averageZ + avDeep / 2.0;
                    CreateMeterPos(sewerSection, volume, areaList[0].station, areaList.Last().station, avZ, locSoilOZ);

                    for (int i = 0; i < trenchStationList.Count - 1; i++)
                    {
                        // The segment depth is the larger of TotalDepthCut behind the start
                        // station and before the end station. Both geometries are used without a
                        // null check.
                        double currentDeep = Math.Max(trenchStationList[i].GeomBehind.TotalDepthCut, trenchStationList[i + 1].GeomBefore.TotalDepthCut);
                        if (currentDeep > avDeepX + 0.01)
                        {
                            // A segment counts as deeper only if it exceeds the main depth by more
                            // than 0.01. For example, with a main depth of 2.50, a depth of 2.505
                            // is ignored while 2.52 adds a position.
                            locSoilOZ = WeldeLin.Get().GetSoilOZ(0, currentDeep, sewerSection.GetDewateringTypeParent(), sewerSection);
                            // Each extra marker is placed 0.2 lower than the previous one,
                            // stacking them below the main marker.
                            avZ -= 0.2;
                            CreateMeterPos(sewerSection, volume, trenchStationList[i].StationValue, trenchStationList[i + 1].StationValue, avZ, locSoilOZ);
                        }
                    }
                }
            }
            #endregion Positionsnummern für Meterabrechnung
            else if (WeldeLin.Get().IsHorizontalCut)     // wenn horizontal
            {
                // Without metre billing, quantities come from one volume per stretch between
                // areas, either horizontally or vertically.
                CreateRebCutHorizontal(sewerSection, volume, areaList, volumeName, upperLayer, surfaceColor);
            }
            else                                    // wenn vertikal
            {
                CreateRebCutVertical(sewerSection, volume, areaList, volumeName, upperLayer, cutType, matName, surfaceColor);
            }

            return true;
        }

        /// <summary>
        /// Creates axes on bottom and top edges for given polyline middle axis and areaAtStations.
        /// </summary>
        /// <param name="middleAxis">Middle line.</param>
        /// <param name="areaList">Area list from one side of the middle line.</param>
        /// <returns>Boolean which checks whether axes were created or not.</returns>
        private bool TryCreateParallels(GeoObjectPolyline3D middleAxis, List<areaAtStation> areaList, string sewerName, out List<CommonDataNamedLine> parallels)
        {
            // parallels stays null when false is returned; callers read it only after a true
            // result.
            parallels = null;
            if (middleAxis == null || middleAxis.PL.Count < 2) { return false; }
            if (areaList == null || areaList.Count < 2) { return false; }
            parallels = new List<CommonDataNamedLine>();

            GeoObjectPolyline3D middleMeasureAxis = middleAxis;
            // A negative first station lies before the axis start. In that case a copy of the axis
            // is handed to LineChangeLength3D on its first segment with |station| + 0.001, for
            // example 0.251 for -0.25. The sewer's own axis is not changed.
            if (areaList[0].station < 0)
            {
                middleMeasureAxis = middleAxis.CreateCopy();
                _ = GeoTool.Get().LineChangeLength3D(middleMeasureAxis.PL[0], middleMeasureAxis.PL[1], areaList[0].station * -1 + 0.001, 0);
            }

            // The axis definition supplies the station range and the cross lines used for every
            // area below.
            EQPTAxisDef axisDef = baseModuleLineTool._Instance.GetAxisDef(new CommonDataNamedLine(middleMeasureAxis));
            GeoLine gl = null, gl2 = null;
            GeoPoint ins = null;
            // All four lines receive exactly one vertex for each accepted area, in the same order,
            // so they always have equal vertex counts.
            CommonDataNamedLine orientationLeft = new CommonDataNamedLine();
            parallels.Add(orientationLeft);
            CommonDataNamedLine orientationRight = new CommonDataNamedLine();
            parallels.Add(orientationRight);
            CommonDataNamedLine edgeLeft = new CommonDataNamedLine();
            parallels.Add(edgeLeft);
            CommonDataNamedLine edgeRight = new CommonDataNamedLine();
            parallels.Add(edgeRight);

            double firstStat = axisDef.GetFirstStation().StationValue;
            double lastStat = axisDef.GetLastStation().StationValue;
            double stat = 0.0;

            for (int i = 0; i < areaList.Count; i++)
            {
                areaAtStation area = areaList[i];
                GeoObjectPolyline createdPoly = area.GetAsPolyline();

                stat = area.station;
                // Stations up to 0.01 outside the axis are snapped onto its first or last station.
                // Anything further out is logged and skipped. For example, with firstStat 0,
                // -0.005 becomes 0 while -0.02 is skipped.
                if (stat > firstStat - 0.01 && stat < firstStat)
                {
                    stat = firstStat;
                }
                else if (stat < firstStat - 0.01 || stat > lastStat + 0.01)
                {
                    GARVOTOR_errorList._Instance.addError($"Beim erstellen der Volumenkante Typ 2a an Haltung: {sewerName} konnte kein Linienwert zur Station {area.station} gefunden werden");
                    continue;
                }
                else if (stat > lastStat && stat < lastStat + 0.01)
                {
                    stat = lastStat;
                }

                // The area polyline's X values act as offsets and its Y values as elevations. gl
                // supplies orientationLeft at its start point with PL[2].Y and edgeLeft at its end
                // point with PL[1].Y, while gl2 does the same for the right side with PL[3] and
                // PL[0].
                if (!axisDef.TryCreateLineAtStationWithBiSection(stat, createdPoly.PL[2].X * -1, createdPoly.PL[1].X, out gl, out ins))
                {
                    GARVOTOR_errorList._Instance.addError($"Beim erstellen der Volumenkante Typ 2a an Haltung: {sewerName} konnte kein Linienwert zur Station {stat} gefunden werden");
                    // A failure on either side skips the area for all four lines, which keeps them
                    // aligned vertex by vertex.
                    continue;
                }
                if (!axisDef.TryCreateLineAtStationWithBiSection(stat, createdPoly.PL[3].X * -1, createdPoly.PL[0].X, out gl2, out _))
                {
                    GARVOTOR_errorList._Instance.addError($"Beim erstellen der Volumenkante Typ 2a an Haltung: {sewerName} konnte kein Linienwert zur Station {stat} gefunden werden");
                    continue;
                }

                orientationLeft.VertexList.Add(new CommonDataLineVertex()
                {
                    X = gl.SP.X,
                    Y = gl.SP.Y,
                    Z = createdPoly.PL[2].Y
                });
                orientationRight.VertexList.Add(new CommonDataLineVertex()
                {
                    X = gl2.SP.X,
                    Y = gl2.SP.Y,
                    Z = createdPoly.PL[3].Y
                });

                edgeLeft.VertexList.Add(new CommonDataLineVertex()
                {
                    X = gl.EP.X,
                    Y = gl.EP.Y,
                    Z = createdPoly.PL[1].Y
                });
                edgeRight.VertexList.Add(new CommonDataLineVertex()
                {
                    X = gl2.EP.X,
                    Y = gl2.EP.Y,
                    Z = createdPoly.PL[0].Y
                });
            }

            // True is returned even if every area was skipped, so the lines may then be empty.
            return true;
        }

        /// <summary>
        /// Creates mini middle axis only between given areas.
        /// </summary>
        /// <param name="pipe"></param>
        /// <param name="area_1"></param>
        /// <param name="area_2"></param>
        /// <returns></returns>
        private GeoObjectPolyline3D createMiniAxis(GarvotorHaltung pipe, areaAtStation area_1, areaAtStation area_2)
        {
            // The result is a two-point axis at z = 0 through the pipe's plan coordinates at the
            // two area stations, used as the local axis for one segment volume.
            GeoObjectPolyline3D kpol = new GeoObjectPolyline3D();
            GeoPoint pt = new GeoPoint();
            double z = 0;

            pt = pipe.GetCoordByStation(area_1.station);
            kpol.PL.Add(new GeoPoint3D(pt.X, pt.Y, z));

            pt = pipe.GetCoordByStation(area_2.station);
            kpol.PL.Add(new GeoPoint3D(pt.X, pt.Y, z));

            return kpol;
        }

        /// <summary>
        /// Create double side rebedding volumes of a sewer in a horizontal way.
        /// </summary>
        /// <param name="pipe">A specific sewer.</param>
        /// <param name="kv3d">Volume object 3D.</param>
        /// <param name="areList">List of areas at stations.</param>
        /// <param name="objectName">Name of created volume object 3D.</param>
        /// <param name="upperLayer">Upper layer.</param>
        /// <param name="col">Color of created volume object 3D.</param>
        public void CreateRebCutHorizontal(GarvotorHaltung pipe, VolumenObjektSewer kv3d, List<areaAtStation> areList, string objectName, soilLayer upperLayer, Color col)
        {
            // The layer name and the standard cut OZ are looked up once and shared by all
            // segments.
            string layerName = getNameByID(upperLayer.typeID);
            string standardSoilOz = WeldeLin.Get().GetStandardCutOzPipe(pipe.GetDewateringTypeParent());

            for (int i = 0; i < areList.Count - 1; i++)
            {
                // Near-identical station pairs, under 0.002 apart, are skipped because they would
                // give a segment of almost no length.
                if (Math.Abs(areList[i + 1].station - areList[i].station) < 0.002) { continue; }

                // The area's deepestLayerIndexLV is overwritten from the pipe before the segment
                // is built, replacing the value set in CreateAreaList.
                areList[i].deepestLayerIndexLV = pipe.getLayerIndexFromStat(areList[i].station);
                CreateRebCutHorizontalSingle(pipe, kv3d, areList[i], areList[i + 1], objectName, upperLayer, layerName, col, standardSoilOz);
            }
        }

        /// <summary>
        /// Create double side rebedding volumes of a sewer in a horizontal way.
        /// </summary>
        /// <param name="pipe">A specific sewer.</param>
        /// <param name="kv3d">Volume object 3D.</param>
        /// <param name="a1">Area at a station.</param>
        /// <param name="a2">Area at another station.</param>
        /// <param name="objectName">Name of created volume object 3D.</param>
        /// <param name="upperLayer">Upper layer.</param>
        /// <param name="layerName">Name of specific layer.</param>
        /// <param name="volumeColor">Color of created volume object 3D.</param>
        public void CreateRebCutHorizontalSingle(GarvotorHaltung pipe, VolumenObjektSewer kv3d, areaAtStation a1, areaAtStation a2, string objectName, soilLayer upperLayer, string layerName, Color volumeColor, string standardSoilOz)
        {
            // The empty polyline is replaced by the mini axis a few lines below.
            GeoObjectPolyline3D kpol = new GeoObjectPolyline3D();
            VolumeWiederlagerTool volumeCreator = new VolumeWiederlagerTool();

            // Queinformation um die Wandinformationen als Annahme zu nutzen
            kpol = createMiniAxis(pipe, a1, a2);
            volumeCreator.CreateAxisDataByPolyline3D(kpol);
            volumeCreator.StartObjectCreation(objectName, volumeColor);
            // The two area profiles become the cross-sections at index 0 and index 1 of the
            // two-point mini axis, so the volume spans exactly from a1 to a2.
            volumeCreator.CreateCrossSectionAtStation(volumeCreator.CreateCrossSectionCreationByPolyline(a1.GetAsPolyline(), new GeoPoint(0.0, 0.0), a1.station.ToString(), 1.0), 0, 2.0, 2.0);
            volumeCreator.CreateCrossSectionAtStation(volumeCreator.CreateCrossSectionCreationByPolyline(a2.GetAsPolyline(), new GeoPoint(0.0, 0.0), a2.station.ToString(), 1.0), 1, 2.0, 2.0);

            _ = volumeCreator.CreateTriangulation(false);
            QuantityContainer qv = new QuantityContainer(upperLayer.oZ, Einheit.m3, $"Bodenschicht {layerName}", QtoTypes.Aushub, pipe.cLink)
            {
                BrzOrtID = pipe.getBrzOrtIDbrzFormat()
            };

            // The quantity uses length L between the stations, the width of the first area as B,
            // and the heights at both ends as H1 and H2.
            qv.FromFormattableFunc(FormulaCollection.AverageQuader,
                                   ("L", a2.station - a1.station),
                                   ("B", a1.pitWidth.TotalWidth),
                                   ("H1", a1.upperLevel - a1.lowerLevel),
                                   ("H2", a2.upperLevel - a2.lowerLevel));

            // For a layer marked as Zulage, a copy of the quantity is attached under the standard
            // cut OZ, labelled "Bodenzulage".
            if (upperLayer.isZulage)
            {
                qv.AdditionalQuantity = qv.CreateQuantityCopy(standardSoilOz, "Bodenzulage", Einheit.m3);
                qv.AdditionalQuantity.D11CommentRow.description = "Bodenvolumen unter der Rohrsohle";
            }

            volumeCreator.CurrentVolumeObject.setMaterialByColor(volumeColor);
            _ = kv3d.AddCalcVolume(volumeCreator.CurrentVolumeObject, qv);
        }

        private void CreateMeterPos(GarvotorHaltung sewerSection, VolumenObjektSewer kv3d, double startStat, double endStat, double elevation, string OZ)
        {
            // A symbolic placeholder volume carries the metre position, and the quantity is only
            // the length in metres. For example, stations 10.0 to 25.5 give L = 15.5.
            VolumeObject3D placeHolderVol = createSymbolicObject(sewerSection, "", elevation, startStat, endStat);

            QuantityContainer qv = new QuantityContainer(OZ, Einheit.m, $"Bodenschicht MeterAbrechnung", QtoTypes.Aushub, sewerSection.cLink)
            {
                BrzOrtID = sewerSection.getBrzOrtIDbrzFormat(),
            };
            qv.AddSingleQuantity("L", endStat - startStat);
            VolumeCalcObjects vol = kv3d.AddCalcVolume(placeHolderVol, qv);
        }

        /// <summary>
        /// Create double side rebedding volumes of a sewer in a vertical way.
        /// </summary>
        /// <param name="pipe">A specific sewer.</param>
        /// <param name="kv3d">Volume object 3D.</param>
        /// <param name="areList">List of areas at stations along the sewer.</param>
        /// <param name="objectName">Name of created volume object 3D.</param>
        /// <param name="upperLayer">Upper layer.</param>
        /// <param name="layerName">Name of specific layer.</param>
        /// <param name="cutType">Cut type.</param>
        /// <param name="col">Color of created volume object 3D.</param>
        public void CreateRebCutVertical(GarvotorHaltung pipe, VolumenObjektSewer kv3d, List<areaAtStation> areList, string objectName, soilLayer upperLayer, cutTypes cutType, string layerName, Color col)
        {
            GeoObjectPolyline3D kpol = null;
            QuantityContainer qv = null;

            for (int i = 0; i < areList.Count - 1; i++)
            {
                if (Math.Abs(areList[i + 1].station - areList[i].station) < 0.002) { continue; }

                // A segment is built if either end has a relevant area, so a run's raised boundary
                // area still yields the segment leading to it.
                if (areList[i + 1].HasRelevantArea() || areList[i].HasRelevantArea())
                {
                    VolumeWiederlagerTool volumeCreator = new VolumeWiederlagerTool();

                    // Querinformation um die Wandinformationen als Annahme zu nutzen
                    kpol = createMiniAxis(pipe, areList[i], areList[i + 1]);
                    volumeCreator.CreateAxisDataByPolyline3D(kpol);
                    volumeCreator.StartObjectCreation(objectName, col);
                    volumeCreator.CreateCrossSectionAtStation(volumeCreator.CreateCrossSectionCreationByPolyline(areList[i].GetAsPolyline(), new GeoPoint(0.0, 0.0), areList[i].station.ToString(), 1.0), 0, 2.0, 2.0);
                    volumeCreator.CreateCrossSectionAtStation(volumeCreator.CreateCrossSectionCreationByPolyline(areList[i + 1].GetAsPolyline(), new GeoPoint(0.0, 0.0), areList[i + 1].station.ToString(), 1.0), 1, 2.0, 2.0);

                    bool tr = volumeCreator.CreateTriangulation(false);

                    // The depth-based soil OZ comes from the pipe's significant depth between the
                    // two stations and their lower levels.
                    string locSoilType = WeldeLin.Get().GetSoilOZ(0, pipe.getSignificantDepthOZ(areList[i].station, areList[i + 1].station, areList[i].lowerLevel, areList[i + 1].lowerLevel), pipe.GetDewateringTypeParent(), pipe);
                    bool isAstandardZulage = false;

                    string soilType = "";
                    // For the layer cut type, the depth-based soil OZ is used. Otherwise the OZ is
                    // looked up by layer name, and that lookup may mark the layer as a standard
                    // Zulage.
                    if (cutType == cutTypes.layer)
                    {
                        soilType = locSoilType;
                    }
                    else
                    {
                        soilType = WeldeLin.Get().GetLayerOzByName(layerName, pipe.Manhole1.entwaesserungsType, pipe, out isAstandardZulage);
                    }

                    string addInfo = "Bodenschicht " + getNameByID(upperLayer.typeID);
                    // For a standard Zulage, the main quantity uses the depth-based OZ with its
                    // own label. The layer's OZ is attached below as an additional quantity.
                    if (isAstandardZulage)
                    {
                        addInfo = "Zulage für Bodenschicht";
                        qv = new QuantityContainer(locSoilType, Einheit.m3, addInfo, QtoTypes.Aushub, pipe.cLink);
                    }
                    else
                    {
                        qv = new QuantityContainer(soilType, Einheit.m3, addInfo, QtoTypes.Aushub, pipe.cLink);
                    }

                    qv.BrzOrtID = pipe.getBrzOrtIDbrzFormat();
                    if (isAstandardZulage)
                    {
                        qv.D11CommentRow.description = "Bodenvolumen unter der Rohrsohle";
                    }

                    // For the layer cut type, the volume is recoloured to the colour of its soil
                    // OZ.
                    if (cutType == cutTypes.layer)
                    {
                        volumeCreator.CurrentVolumeObject._Color = WeldeLin.Get().GetColorByOZ(soilType);
                    }

                    double stat1 = 0;
                    // A start station in (0, 0.002] is measured from 0, while all other stations
                    // are kept. For example, 0.001 gives a length from 0, but -0.5 stays -0.5.
                    if ((areList[i].station <= 0) || (areList[i].station > 0.002)) { stat1 = areList[i].station; }
                    string avg = garvotorFormat.format(0.0, 3);

                    qv.FromFormattableFunc(FormulaCollection.AverageQuader,
                                           ("L", areList[i + 1].station - stat1),
                                           ("B", areList[i].pitWidth.TotalWidth),
                                           ("H1", areList[i].upperLevel - areList[i].lowerLevel),
                                           ("H2", areList[i + 1].upperLevel - areList[i + 1].lowerLevel));

                    if (isAstandardZulage)
                    {
                        qv.AdditionalQuantity = qv.CreateQuantityCopy(soilType, "keine Zulage für Layer: " + locSoilType, Einheit.m3);
                        qv.AdditionalQuantity.D11CommentRow.description = "Bodenvolumen von Schicht " + getNameByID(upperLayer.typeID);
                    }
                    else
                    {
                        locSoilType = string.Empty;
                    }

                    VolumeCalcObjects gl = kv3d.AddCalcVolume(volumeCreator.CurrentVolumeObject, qv);
                }
            }
        }

        public VolumeObject3D createSymbolicObject(GarvotorHaltung pipe, string massText, double elevation, double start, double end)
        {
            // Builds the symbolic object with the same elevation at both ends.
            return this.createSymbolicObject(pipe, massText, elevation, elevation, start, end);
        }

        /// <summary>
        /// Builds a placeholder strip 0.1 wide and 0.1 thick along the pipe's middle axis from
        /// start to end. Extra cross-sections are added at pipe kinks so the strip follows the
        /// axis.
        /// </summary>
        public VolumeObject3D createSymbolicObject(GarvotorHaltung pipe, string massText, double elevation1, double elevation2, double start, double end)
        {
            VolumeWiederlagerTool volumeCreator = null;
            GeoObjectPolyline kpol = null;

            volumeCreator = new VolumeWiederlagerTool();
            volumeCreator.CreateAxisDataByPolyline3D(pipe.middleAxis);
            string name = massText + ":" + pipe.Nummer + " (Symbolisch)";
            volumeCreator.StartObjectCreation(name, Color.Brown);

            quantityObjAtStation qOas1 = new quantityObjAtStation(start, 0.0, TrenchStationMeanings.OtherChange);
            quantityObjAtStation qOas2 = new quantityObjAtStation(end, 0.0, TrenchStationMeanings.OtherChange);
            WidthPair wP = new WidthPair(0.1);

            // The start profile runs from elevation1 down to elevation1 − 0.1. A failed
            // cross-section is logged, and building continues.
            kpol = qOas1.getFreeAreaAsPoly(elevation1, elevation1 - 0.1, wP, 0.0);

            if (!volumeCreator.CreateCrossSectionAtStationValue(volumeCreator.CreateCrossSectionCreationByPolyline(kpol, new GeoPoint(0.0, 0.0), start.ToString(), 1.0), start, VolumeWiederlagerTool.crossSectionType.profileChange, 2.0, 2.0))
            {
                GARVOTOR_errorList._Instance.addError("Es konnte kein Volumen zur Haltung " + massText + pipe.Nummer + " an Profil " + string.Format("{0:F3}", qOas1.station) + " erstellt werden. Profil wird auf das Absteckungsachse projiziert");
            }

            // A kink's station is RohrAnfangStation plus its StationRohrLaenge, and only kinks
            // strictly between start and end get a cross-section.
            if (pipe._PipeAxis.VertexList.Count > 0)
            {
                double stat = 0;
                foreach (pipeKink kink in pipe._PipeAxis.VertexList)
                {
                    stat = pipe.RohrAnfangStation + kink.StationRohrLaenge;
                    if (stat > start && stat < end)
                    {
                        // Kink sections reuse the start profile, so they carry elevation1 even
                        // when elevation2 differs.
                        if (!volumeCreator.CreateCrossSectionAtStationValue(volumeCreator.CreateCrossSectionCreationByPolyline(kpol, new GeoPoint(0.0, 0.0), start.ToString(), 1.0), stat, VolumeWiederlagerTool.crossSectionType.profileChange, 2.0, 2.0))
                        {
                            GARVOTOR_errorList._Instance.addError("Es konnte kein Volumen zur Haltung " + massText + pipe.Nummer + " an Profil " + string.Format("{0:F3}", stat) + " erstellt werden. Profil wird auf das Absteckungsachse projiziert");
                        }
                    }
                }
            }

            // The end profile is built from qOas1 with elevation2. qOas2 appears only in the error
            // text.
            kpol = qOas1.getFreeAreaAsPoly(elevation2, elevation2 - 0.1, wP, 0.0);
            if (!volumeCreator.CreateCrossSectionAtStationValue(volumeCreator.CreateCrossSectionCreationByPolyline(kpol, new GeoPoint(0.0, 0.0), end.ToString(), 1.0), end, VolumeWiederlagerTool.crossSectionType.profileChange, 2.0, 2.0))
            {
                GARVOTOR_errorList._Instance.addError("Es konnte kein Volumen zur Haltung " + massText + pipe.Nummer + " an Profil " + string.Format("{0:F3}", qOas2.station) + " erstellt werden. Profil wird auf das Absteckungsachse projiziert");
            }

            // Triangulation is always attempted and its result ignored, so the returned object may
            // be incomplete if a section failed.
            _ = volumeCreator.CreateTriangulation(false);

            return volumeCreator.CurrentVolumeObject;
        }

        #region Interface-Funktionen

        /// <summary>
        /// Abstand der Schraffurgruppen einer DIN-4124-Schicht im Längsschnitt.
        /// </summary>
        public static double GetHatchingMeassurement(UnitSystem unit) => 1.0;

        /// <summary>
        /// Anzahl der Striche je Schraffurgruppe.
        /// </summary>
        public static int GetHatchingsCount(UnitSystem unit) => 3;

        /// <summary>
        /// Abstand der Striche innerhalb einer Gruppe.
        /// </summary>
        public static double GetHatchingSpacing(UnitSystem unit) => 0.1;

        /// <summary>
        /// Gibt eine Liste mit allen Namen in der Tabelle Typ zurück.
        /// </summary>
        /// <returns>Liste mit Namen</returns>
        public static List<soilLayerDefinition> GetAllLayerDefinitions()
        {
            // One definition per row, in table row order. The ID cast requires every row to hold a
            // Guid.
            List<soilLayerDefinition> names = new List<soilLayerDefinition>();
            foreach (DataRow dr in WeldeLin.Get().dtLayers.Rows)
            {
                soilLayerDefinition element = new soilLayerDefinition
                {
                    description = dr["BESCHREIB"].ToString(),
                    ID = (Guid)dr["ID"]
                };
                names.Add(element);
            }
            return names;
        }

        /// <summary>
        /// Gibt die ID der Schicht mit der übergebenen Beschreibung zurück, Guid.Empty falls diese nicht existiert.
        /// </summary>
        /// <param name="description">Beschreibung des Types.</param>
        /// <returns>Id der Schicht.</returns>
        public Guid getIdByName(string description)
        {
            // Returns only the ID and discards the sort index.
            int temp = 0;
            return getIdByName(description, out temp);
        }

        /// <summary>
        /// Gibt die Schichtnummer (SortIndex) zürück.
        /// </summary>
        /// <param name="description">Beschreibung des Types.</param>
        /// <param name="sortIndex">Schichtnummer (Tiefste=0).</param>
        /// <returns>Id der Schicht.</returns>
        public Guid getIdByName(string description, out int sortIndex)
        {
            // The first row whose description matches exactly, case-sensitively, wins. When
            // nothing matches, sortIndex stays 0, the same as the lowest layer, so only Guid.Empty
            // signals that no row was found.
            sortIndex = 0;
            foreach (DataRow dr in WeldeLin.Get().dtLayers.Rows)
            {
                if (description == dr["BESCHREIB"].ToString())
                {
                    sortIndex = (int)dr["SortIndex"];
                    // A row with an empty ID still sets sortIndex but returns Guid.Empty.
                    if (dr["ID"].ToString() != "")
                    {
                        return (Guid)dr["ID"];
                    }
                    else
                    {
                        return Guid.Empty;
                    }
                }
            }
            return Guid.Empty;
        }

        /// <summary>
        /// Gibt die Beschreibung (Name) zürück.
        /// </summary>
        /// <param name="ID">Id der Bodenschicht.</param>
        /// <returns>Beschreibung der Schicht.</returns>
        public string getNameByID(Guid ID)
        {
            // Every row's ID is cast to Guid while searching, and an empty string is returned if
            // no row matches.
            foreach (DataRow dr in WeldeLin.Get().dtLayers.Rows)
            {
                if (ID == (Guid)dr["ID"])
                {
                    if (dr["ID"].ToString() != "")
                    {
                        return dr["BESCHREIB"].ToString();
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Gibt die Linienfarbe zurück.
        /// </summary>
        /// <param name="ID">ID der Schicht</param>
        /// <returns>Color</returns>
        public Color GetLineColorAndNameByID(Guid ID, entwTypeList typ, out string name, out string oZ, out bool isZulage)
        {
            // When no row matches, the name stays "unbenannt", oZ is empty, isZulage is false and
            // the colour is gray.
            name = "unbenannt";
            foreach (DataRow dr in WeldeLin.Get().dtLayers.Rows)
            {
                if (ID == (Guid)dr["ID"])
                {
                    name = dr["BESCHREIB"].ToString();
                    oZ = WeldeLin.Get().GetOZFromRow(dr, typ);
                    // Text that bool.TryParse cannot read leaves isZulage false.
                    _ = bool.TryParse(dr["Zulage"].ToString(), out isZulage);
                    return getColorFromString(dr["LinieFarbe"].ToString());
                }
            }

            oZ = "";
            isZulage = false;
            return Color.Gray;
        }

        /// <summary>
        /// Gibt den Pen für die Schicht zurück.
        /// </summary>
        /// <param name="ID">ID der Schicht</param>
        /// <param name="isLinePen">true, wenn Linienpen, false wenn Brush.</param>
        /// <returns>Pen der Bodenschicht.</returns>
        public Pen GetPen(Guid ID, bool isLinePen)
        {
            // The line pen uses LinieFarbe and the fill pen uses FlaechenFarbe. Each call returns
            // a new Pen, which the caller must dispose.
            Color col;
            foreach (DataRow dr in WeldeLin.Get().dtLayers.Rows)
            {
                if (ID == (Guid)dr["ID"])
                {
                    if (isLinePen)
                    {
                        col = getColorFromString(dr["LinieFarbe"].ToString());
                    }
                    else
                    {
                        col = getColorFromString(dr["FlaechenFarbe"].ToString());
                    }
                    return new Pen(col);
                }
            }

            // An unknown ID falls back to black for lines and white for fills.
            if (isLinePen)
            {
                col = Color.Black;
            }
            else
            {
                col = Color.White;
            }
            return new Pen(col);
        }

        /// <summary>
        /// Gibt den SortIndex einer neu anzulegenden Schicht zurück.
        /// </summary>
        /// <param name="description">Beschreibung des Layers.</param>
        /// <returns>Nächster Sortindex in der Datentabelle.</returns>
        public int getNextSortindex(string description)
        {
            // An existing description yields its SortIndex + 1, the slot just above it. Otherwise
            // the row count is returned; for example, with 4 rows an unknown name gives 4.
            foreach (DataRow dr in WeldeLin.Get().dtLayers.Rows)
            {
                if (description == dr["BESCHREIB"].ToString())
                {
                    return (int)dr["SortIndex"] + 1;
                }
            }
            return WeldeLin.Get().dtLayers.Rows.Count;
        }

        /// <summary>
        /// Löscht einen Layer aus Datatable
        /// </summary>
        /// <param name="dr">Datarow</param>
        /// <returns>True, bei Erfolg</returns>
        public bool delLayer(DataRow dr)
        {
            // Deletion is refused while any pipe still uses the layer. Then the table is left
            // unchanged and false is returned.
            Guid ID = (Guid)dr["ID"];

            foreach (GarvotorHaltung pipe in WeldeLin.Get().dictPipes.Values)
            {
                if (pipe.existsSoilLayerByID(ID))
                {
                    return false;
                }
            }

            WeldeLin.Get().dtLayers.Rows.Remove(dr);
            return true;
        }

        /// <summary>
        /// Fügt die Schicht in die Datatable ein.
        /// </summary>
        /// <param name="description">Beschreibung.</param>
        /// <param name="sortIndex">Sortindex (niedrig = unten).</param>
        /// <param name="lineColor">Strichfarbe.</param>
        public void addGlobalLayer(string description, int sortIndex, int lineColor)
        {
            // Erst alle Sortindex hochsetzen.
            int temp = 0;
            // Every index at or above the new one is shifted up first. For example, with 0, 1 and
            // 2, inserting at 1 turns them into 0, 2 and 3, and the new row takes 1.
            foreach (DataRow dr in WeldeLin.Get().dtLayers.Rows)
            {
                temp = (int)dr["SortIndex"];
                if (temp >= sortIndex)
                {
                    dr["SortIndex"] = temp + 1;
                }
            }

            // jetzt Datarow erzeugen.
            DataRow dRow = WeldeLin.Get().dtLayers.NewRow();
            dRow["BESCHREIB"] = description;
            dRow["SortIndex"] = sortIndex;
            dRow["ID"] = Guid.NewGuid();
            // The int colour is stored in the string column as decimal text, which
            // getColorFromString parses back. FlaechenFarbe and the other columns are not set
            // here.
            dRow["LinieFarbe"] = lineColor;
            WeldeLin.Get().dtLayers.Rows.Add(dRow);
            // The default view lists the highest SortIndex first, i.e. the top layer first.
            WeldeLin.Get().dtLayers.DefaultView.Sort = "SortIndex desc";
        }

        /// <summary>
        /// Erstellt die Spalten für die Datatable.
        /// </summary>
        /// <param name="dt">Datatable.</param>
        /// <returns>Datatable mit Columns.</returns>
        public DataTable iniDataTable(DataTable dt)
        {
            // The table is changed in place and returned. The two OZ columns are named by
            // getOZNameByType for excavation and sealing.
            dt.TableName = "Erdschichten";
            DataColumn idColumn = dt.Columns.Add("ID", typeof(Guid));
            DataColumn nameColumn = dt.Columns.Add("BESCHREIB", typeof(string));
            DataColumn boldColumn = dt.Columns.Add("SCHWARZ", typeof(string));
            DataColumn zColumn = dt.Columns.Add(genEntTypeList.getOZNameByType(entwTypeList.Bodenaushub), typeof(string));
            dt.Columns.Add(genEntTypeList.getOZNameByType(entwTypeList.bodenversiegelung), typeof(string));
            DataColumn colColumn = dt.Columns.Add("LinieFarbe", typeof(string));
            DataColumn fillColumn = dt.Columns.Add("FlaechenFarbe", typeof(string));
            DataColumn lineSizeColumn = dt.Columns.Add("LinieStaerke", typeof(int));
            DataColumn sortColumn = dt.Columns.Add("SortIndex", typeof(int));
            DataColumn isZulageColumn = dt.Columns.Add("Zulage", typeof(bool));

            return dt;
        }

        /// <summary>
        /// Erzeugt einen Neuen Color aus einem doppelten Wort
        /// </summary>
        /// <param name="color">String</param>
        /// <returns>Color</returns>
        public Color getColorFromString(string color)
        {
            // The text must be a decimal ARGB integer. For example, "-65536" is 0xFFFF0000, opaque
            // red, while empty or unparsable text gives black.
            if (color == "")
            {
                return Color.Black;
            }

            int temp = 0;
            if (int.TryParse(color, out temp))
            {
                return Color.FromArgb(temp);
            }
            else
            {
                return Color.Black;
            }
        }

        #endregion
    }
}
