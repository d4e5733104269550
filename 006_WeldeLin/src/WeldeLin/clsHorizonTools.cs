/*
 * Runs terrain and soil horizon updates over every pipe section of a section profile. It also
 * finds where a station-elevation segment crosses a polyline. dgmCutResult holds one station and
 * elevation pair.
 */
using System;
using System.Collections.Generic;
using solsaBex;
using GeometrieManager;
using zendaZa;
using solvino;


namespace WeldeLin
{
    public static class clsHorizonTools
    {

        /// <summary>
        /// For each pipe section, fillTerrainHorizon runs twice: first with false against
        /// actHorizon, then with true against newHorizon. takePipeWay turns true only for the last
        /// section: with three sections, the third gets true. The returned flags are not used.
        /// </summary>
        public static void createHorizonProfiles(ISL_SectionProfile locProfile, bool isManholeMove, bool changeSoilElev, isl_interface_dgmHorizon actHorizon, isl_interface_dgmHorizon newHorizon, bool isFilter, double maxDiff)
        {
            int loopIndex = 0;
            bool takePipeWay = false;
            foreach (GarvotorHaltungProfile oneSectionGarvotor in locProfile._PipeSection)
            {
                loopIndex++;
                if(loopIndex == locProfile._PipeSection.Count)
                {
                    takePipeWay = true;
                }

                bool terrainFinal = oneSectionGarvotor.Sewer.fillTerrainHorizon(false, takePipeWay, isManholeMove, changeSoilElev, actHorizon, isFilter, maxDiff);
                bool terrainChangeNew = oneSectionGarvotor.Sewer.fillTerrainHorizon(true, takePipeWay, isManholeMove, changeSoilElev, newHorizon, isFilter, maxDiff);
            }
        }
        /// <summary>
        /// Calls createSoilHorizon once for every pairing of pipe section and soil layer, so two
        /// sections with three layers give six calls.
        /// </summary>
        public static void createSoilHorizons(ISL_SectionProfile locProfile, List<horizonLink> soilLayers)
        {
            foreach(GarvotorHaltungProfile oneSectionGarvotor in locProfile._PipeSection)
            {
                foreach (horizonLink oneLayer in soilLayers)
                {
                    bool exe = oneSectionGarvotor.Sewer.createSoilHorizon(oneLayer);
                }
            }
         }

        /// <summary>
        /// Returns the first crossing of the segment v1–v2 with the polyline, in station and
        /// elevation, or null if there is none. The polyline is walked segment by segment from its
        /// start. A polyline with fewer than two points gives null.
        /// </summary>
        public static layerVertex GetCutPoint(layerVertex v1, layerVertex v2, GeoObjectPolyline lineToCut)
        {
            layerVertex cutPoint = null;
            GeoToolIntersection intersect = new GeoToolIntersection();

            intersect.CurrentPerformMode = GeoToolIntersection.PerformMode.OnlyAbsolutePoints;
            intersect.DoSortPoints = true;

            GeoLine geoSegmentLine = null;
            GeoLine locSegment = null;
            for (int i = 0; i < lineToCut.PL.Count - 1; i++)
            {
                geoSegmentLine = new GeoLine(lineToCut.PL[i], lineToCut.PL[(i + 1)]);
                locSegment = new GeoLine(v1.Station, v1.Elevation, v2.Station, v2.Elevation);

                intersect.SetData(geoSegmentLine, locSegment);
                // Only cuts within both segments count; the loop stops at the first segment that has one.
                if (intersect.Perform() == true)
                {
                    if (intersect.CPL.Count > 0) //Erfolg
                    {
                        // The first point in the sorted list is taken, rounded to three decimals:
                        // 12.34567 becomes 12.346. X becomes the station and Y the elevation.
                        cutPoint = new layerVertex(Math.Round(intersect.GetCutPoint(0).X, 3), Math.Round(intersect.GetCutPoint(0).Y, 3));
                    }
                    break;
                }
            }

            return cutPoint;
        }
    }

    /// <summary>
    /// Holds one station and one elevation, given in the constructor.
    /// </summary>
    public class dgmCutResult
    {
        public double stat;
        public double elev;

        public dgmCutResult(double newStat, double newElev)
        {
            stat = newStat;
            elev = newElev;
        }

    }
}
