/*
 * Holds a group of cut segments drawn in one color. CreateViewPolyline chains them into a single
 * polyline for the area outline.
 */
using GeometrieManager;
using bridaVik.DataStructures;
using lorlaZa;
using zalroRia;
using System.Collections.Generic;
using System.Drawing;

namespace bridaVik.FunctionHorizonCut
{
    public class CutResultStationSegments : CutResultBase
    {
        public TriangulationCalculationContext CutHorizon;
        public List<CutResultStationSegment> CutSegmentList = new List<CutResultStationSegment>();
        public Color FillColor = Color.Red;

        public CutResultStationSegments()
        {
        }

        /// <summary>
        /// Adds the first segment's start, then every segment's end, assuming each segment starts
        /// where the previous one ended. A→B, B→C gives A,B,C, while A→B, C→D gives A,B,D and drops
        /// C.
        /// </summary>
        public GeoObjectPolyline CreateViewPolyline()
        {
            GeoObjectPolyline PolyLine = new GeoObjectPolyline();

            foreach (CutResultStationSegment segment in CutSegmentList)
            {
                if (PolyLine.PL.Count == 0)
                {

                    PolyLine.AddPoint(segment.SegmentLine.GetStartpoint());
                }

                PolyLine.AddPoint(segment.SegmentLine.GetEndpoint());
            }

            return PolyLine;
        }
    }
}
