/*
 * Stores station and elevation pairs in the order added and reads elevations back as a step
 * function. A query gets the elevation of the nearest stored station at or below it, so the lookup
 * relies on stations having been added in ascending order.
 */
using System.Collections.Generic;
using System.Linq;

namespace WeldeLin
{
    public class planumsTool
    {
        public List<PlanumStation> pl = new List<PlanumStation>();
        public class PlanumStation
        {
            public override string ToString()
            {
                return string.Format("{0} -> {1}", station, elevation);
            }
            public double station = 0;
            public double elevation = 0;
        }
        public planumsTool()
        {
        }


        public bool HasItems()
        {
            if (pl.Count > 0) { return true; }
            return false;
        }

        public void AddStation(
            double statReal, 
            double elevVirt )
        {
            // An exact duplicate station is ignored, so the first elevation given for it stays.
            if (pl.Any(s => s.station == statReal)) { return; }
            PlanumStation pls = new PlanumStation();
            pls.elevation = elevVirt;
            pls.station = statReal;
            pl.Add(pls);
        }

        public double GetElevationAtStation(double stat)
        {
            // An empty list gives 0, and a station before the first gives the first elevation.
            // With 0->10 and 50->12, station 30 gives 10 and station 60 gives 12.
            if (pl.Count == 0) { return 0; }
            if (stat < pl[0].station) { return pl[0].elevation; }
            for (int i = 0; i < pl.Count - 1; i++)
            {
                if (stat >= pl[i].station)
                {
                    if (stat < pl[i + 1].station)
                    {
                        return pl[i].elevation;
                    }
                }
            }
            return pl[pl.Count - 1].elevation;
        }
    }
}
