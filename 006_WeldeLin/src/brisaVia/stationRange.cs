/*
 * Models a span between two stations on a supply pipe. It gives the plan length, a 3D length that
 * follows the heights of the pipe's points inside the span, copies, display strings and an
 * inclusive containment test. Version 2 serialization stores start and end as nullable station
 * objects. Older data holds only two raw doubles, which stay in private fields until
 * RestoreStationAfterLoading builds stations on a given pipe. Loaded old data therefore needs that
 * call before start and end carry the stored values.
 */
using System;
using talneRa;

namespace brisaVia
{
	public class stationRange : caldero.SerializationInterface
    {
		private double serializationStart;
		private double serializationEnd;

		public SupplyPipe.Station start = new SupplyPipe.Station();
        public SupplyPipe.Station end = new SupplyPipe.Station();

        int serializationVersion = 2;

		public MELSANOR.widthPair widthP = new MELSANOR.widthPair();
		public stationRange()
		{

		}

        public stationRange(SupplyPipe.Station startStat, SupplyPipe.Station endStat)
        {
            start = startStat;
            end = endStat;
        }

        public double myLength
        {
            get
            {
                // The plan length is end minus start, rounded to three decimals, and is negative
                // if end lies before start; for example, start 10.0 and end 12.3456 give 2.346.
                return Math.Round(this.end.StationValue - this.start.StationValue, 3);
            }
        }

        public double myLength3D
        {
            get
            {
                double myXYDelta, myZDelta;
                double myTotalDist = 0;


				// Sums straight segments in the station/height plane from start, through each pipe
				// point between the two stations, to end. For example, start at station 0, height
				// 0, one point at station 3, height 4, and end at the same station and height give
				// 5 + 0 = 5.
				double lastStationValue = this.start.StationValue;
				double lastStationHeight = this.start.InterpolateHeight();

				// Without a parent pipe only the direct segment from start to end is measured.
				var pipe = start.GetParentPipe();
                //wandern auf alle Stationierungspunkte los
				if (pipe != null)
                {
					foreach(var kink in pipe.GetPointsBetweenStations(start, end))
                    {
                        myXYDelta = kink._Station.StationValue - lastStationValue;
                        myZDelta = kink.Z - lastStationHeight;

                        myTotalDist += Math.Sqrt(Math.Pow(myXYDelta, 2) + Math.Pow(myZDelta, 2));

                        lastStationValue = kink._Station.StationValue;
                        lastStationHeight = kink.Z;
					}
				}

                //Und nun noch von der letzten Station zum Ende
                myXYDelta = end.StationValue - lastStationValue;
                myZDelta = end.InterpolateHeight() - lastStationHeight;

                myTotalDist += Math.Sqrt(Math.Pow(myXYDelta, 2) + Math.Pow(myZDelta, 2));

                // Rounding happens once on the total, not per segment.
                return Math.Round(myTotalDist, 3);
            }
        }

        public virtual stationRange CreateCopy()
        {
			return CreateCopy(null);
		}

        public virtual stationRange CreateCopy(SupplyPipe parentPipe)
        {
            var stationrange = new stationRange();
            // Only the two stations go into the copy, each through its own CreateCopy with
            // parentPipe, which is null when the parameterless overload is used; widthP keeps the
            // default of a new instance.
            stationrange.start = (SupplyPipe.Station)start.CreateCopy(parentPipe);
            stationrange.end = (SupplyPipe.Station)end.CreateCopy(parentPipe);
            return stationrange;
        }

		public virtual void DefineSerializationData(caldero.SerializationCallback cb)
        {
			cb.HandleVersion(2);
			// Remembers the version that was read so RestoreStationAfterLoading can tell whether
			// stations still have to be built from the raw doubles.
			serializationVersion = cb.SerializationVersion;
			if(cb.SerializationVersion == 2)
            {
				start = cb.AddObjectNullable(start);
				end = cb.AddObjectNullable(end);
			}
			else
            {
				cb.AddDouble(ref serializationStart);
				cb.AddDouble(ref serializationEnd);
			}
        }

        public void RestoreStationAfterLoading(SupplyPipe parentPipe)
        {
			// The version is raised to 2 even when parentPipe is null, so a later call will not
			// rebuild; the stations then keep their default values.
			if(serializationVersion < 2)
            {
                if (parentPipe != null)
                {
                    start = new SupplyPipe.Station(parentPipe, serializationStart);
                    end = new SupplyPipe.Station(parentPipe, serializationEnd);
				}
				serializationVersion = 2;
			}
		}

        public string strStart
        {
            get
            {
                return formatTool.formatedStr(start.DisplayStationValue, 3);
            }
        }
        public string strEnd
        {
            get
            {
                return formatTool.formatedStr(end.DisplayStationValue, 3);
            }
        }

        public override string ToString()
        {
            return "Löcher(" + formatTool.formatedStr(start.DisplayStationValue, 3) + "-" + formatTool.formatedStr(end.DisplayStationValue, 3);
        }

		/// <summary>
		/// Befindet sich der Punkt in diesem Gapbereich
		/// </summary>
		public bool isInStationRange(SupplyPipe.Station stat, out string descr)
        {
            // Both bounds are inclusive, so for a range 5–10 the station 10 counts as inside; a
            // null station gives false with an empty description.
            if (stat != null)
            {
	            if(stat.StationValue >= start.StationValue)
                {
                    if(stat.StationValue <= end.StationValue)
                    {
                        descr = ToString();
                        return true;
                    }
                }
            }
            descr = "";
            return false;
        }
    }
}
