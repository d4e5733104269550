/*
 * Declares a callback type that passes changed data as one string.
 */
namespace lorsaTra.Basis
{
    public delegate void GARVOTORStationOverviewDataChangedHandler(string data);
}
