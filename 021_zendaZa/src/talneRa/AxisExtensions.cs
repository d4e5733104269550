/*
 * Resolves station values or station objects against an axis, keeping only those the axis can
 * place inside its own station range. Each method reads the range once from the axis and looks
 * every value up inside it. When callError is set, a single warning box is shown if any lookup
 * returned nothing.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using solsaBex;
using fenreNo;

namespace talneRa
{
	public static class AxisExtensions
	{
		private const string ttSelectionOutOfRange = "Die Auswahl liegt außerhalb des Achsbereichs.";
		private const string ttWarning = "Warnung";

		public static IEnumerable<IAxisStation> GetIntervalStations(this IAxisObject axis, double startStationValue, double endStationValue, double distanceInterval, bool callError = false)
		{
			var abort = false;
			// default => return empty list of stations
			var stationsSelected = new List<IAxisStation>();

			IAxisStation station;

			var stationRange = axis.GetStationRange();

			// A start above the end raises the end to the start, so only the start value is tried.
			if (startStationValue > endStationValue)
				endStationValue = startStationValue;

			while (startStationValue <= endStationValue)
			{
				station = axis.GetStationObjectInsideRange(startStationValue, IAxisStation.StationOrigins.Axis, stationRange.Item1, stationRange.Item2);

				// A value outside the range is skipped and only flagged, so the walk goes on with
				// the next value.
				if (station != null)
					stationsSelected.Add(station);
				else
					abort = true;

				// The loop stops once the end value itself has been tried. With start 0, end 25
				// and interval 10, it tries 0, 10, 20 and 25.
				if (startStationValue == endStationValue)
					break;

				// else
				startStationValue = distanceInterval > 0 ? startStationValue + distanceInterval : endStationValue;

				// The clamp makes the last step land exactly on the end. A zero or negative
				// interval has already jumped to the end, so the loop cannot run forever.
				startStationValue = Math.Min(startStationValue, endStationValue);
			}

			if (callError && abort)
				garvotorMessageBox.ShowMessage(ttSelectionOutOfRange, ttWarning, IconTypes.Warnung);

			return stationsSelected;
		}

		public static IAxisStation GetSelectedStation(this IAxisObject axis, double stationValue, bool callError = false)
		{
			var stationRange = axis.GetStationRange();
			var nearestStation = axis.GetStationObjectInsideRange(stationValue, IAxisStation.StationOrigins.Axis, stationRange.Item1, stationRange.Item2);

			if (nearestStation != null)
				return nearestStation;

			if (callError)
				garvotorMessageBox.ShowMessage(ttSelectionOutOfRange, ttWarning, IconTypes.Warnung);

			return null;
		}

		public static IEnumerable<IAxisStation> GetSelectedStations(this IAxisObject axis, IEnumerable<IAxisStation> listOfStations, bool callError = false)
		{
			var abort = false;
			// default => return empty list of stations
			var stationsSelected = new List<IAxisStation>();

			var stationRange = axis.GetStationRange();

			foreach (var station in listOfStations)
			{
				var stationInRange = axis.GetStationObjectInsideRange(station, stationRange.Item1, stationRange.Item2);

				if (stationInRange != null)
				{
					// Stations with an equal station value are added once, keeping the first.
					if (!stationsSelected.Any(s => s.EqualsStationValue(stationInRange)))
						stationsSelected.Add(stationInRange);
				}
				else
					abort = true;
			}

			if (callError && abort)
				garvotorMessageBox.ShowMessage(ttSelectionOutOfRange, ttWarning, IconTypes.Warnung);

			return stationsSelected;
		}
	}
}
