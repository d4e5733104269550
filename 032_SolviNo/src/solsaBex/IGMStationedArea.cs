/*
 * Area laid out along stations. The middle axis is computed from a main line and another line, and
 * stations are computed or added by value alone, with one width, with separate left and right
 * distances, or from a stationary object. Every step reports success as a bool, and DrawTemp draws
 * into a display list, with an overload that takes an arrow flag.
 */
namespace solsaBex
{
    public interface IGMStationedArea
    {
        bool CalculateMiddleAxis(isl_interface_commonDataNamedLine mainLine, isl_interface_commonDataNamedLine otherLine);
        bool CalculateStations();
        bool DrawTemp(lorlaZa.localDisplayList GL);
        bool DrawTemp(lorlaZa.localDisplayList GL, bool drawArrow);
        bool AddStation(double station);
        bool AddStation(double station, double width);
        bool AddStation(double station, double distanceLeft, double distanceRight);
        bool AddStation(garvotor_interface_gmStationaryObject stationObj);
    }
}
