/*
 * Builds and uses a vertical profile along an axis. Points are added at a station with a height
 * and either a radius or a tangent length, each optionally with a description. IF_TestGradianData
 * checks the data, heights are looked up by station and coordinates by point index, and the
 * profile is drawn with a vertical scale factor, a y offset and an optional highlighted point.
 */
namespace solsaBex
{
    public interface garvotor_interface_AxisGradient
    {
        void IF_AddPoint(double station, double hight, double radius);
        void IF_AddPoint(double station, double hight, double radius, string description);
        void IF_AddPointByLength(double station, double hight, double tangentLength);
        void IF_AddPointByLength(double station, double hight, double tangentLength, string description);
        /// <summary>
        /// showSignChange defaults to true, so a call without arguments passes true.
        /// </summary>
        bool IF_TestGradianData(bool showSignChange = true);
        /// <summary>
        /// The height comes back through out, and the bool tells whether a value was found.
        /// </summary>
        bool IF_GetHeightAtStation(double stationValue, out double returnValue);
        bool IF_GetPointCoordinates(int pointIndex, out double x, out double y);
        void IF_SetVerticalScaleFactor(double value);
        void IF_SetOffsetY(double value);
        bool IF_DrawObject(garvotor_interface_graphic_displaylist GL);
        void IF_HighlightStation(garvotor_interface_graphic_displaylist GL, int highlightIndex);
    }
}
