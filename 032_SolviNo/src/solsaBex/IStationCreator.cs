/*
 * Creates stations from a value, optionally tagged with a StationOrigins value.
 */
namespace solsaBex
{
    public interface IStationCreator
    {
        IStation CreateStation(double stationValue);
        IStation CreateStation(double stationValue, IAxisStation.StationOrigins origin);
    }
}
