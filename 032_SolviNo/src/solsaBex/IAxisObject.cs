/*
 * Describes an alignment axis that hands out station objects. GetStationRange gives its bounds as
 * a tuple, and GetSpecialStations lists stations of interest, including graphic ones only when the
 * caller asks for them. The two GetStationObjectInsideRange overloads look up a station between a
 * start and an end value, either from a raw value plus an origin or from an existing station.
 */
using System;
using System.Collections.Generic;

namespace solsaBex
{
    public interface IAxisObject : telsaLor.InterfaceReferenceGUID
    {
        Guid ID { get; }
        string AidName { get; }
        string AxisName { get; }
        dalnoRix.EQPAxisTool.EQPTAxisDef InternalAxis { get; }

        IEnumerable<IAxisStation> GetSpecialStations(bool getGraphicStations = false);
        (double, double) GetStationRange();
        IAxisStation GetStationObjectInsideRange(double stationValue, IAxisStation.StationOrigins stationOrigin, double startStation, double endStation);
        IAxisStation GetStationObjectInsideRange(IAxisStation station, double startStation, double endStation);
        /// <summary>
        /// Takes a station value in display terms and returns the matching value on this axis.
        /// </summary>
        double TransformDisplayStationValueToAxis(double displayStation);
    }
}
