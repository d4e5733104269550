/*
 * Holds one cut segment as a line whose start and end points the drawing code reads.
 */
using GeometrieManager;
using bridaVik.DataStructures;

namespace bridaVik.FunctionHorizonCut
{
    public class CutResultStationSegment
    {
        public GeoLine SegmentLine = new GeoLine();

        public CutResultStationSegment()
        {
        }
    }
}
